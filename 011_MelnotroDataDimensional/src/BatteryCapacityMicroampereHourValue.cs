using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a battery capacity value with storage in microampere-hours.
    /// </summary>
    ///
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(BatteryCapacityMicroampereHourValueTypeConverter))]
    public struct BatteryCapacityMicroampereHourValue
        : IDimValue,
          IComparable,
          IFormattable,
          IConvertible
    {
        /// <summary>
        /// An implicit conversion from <see cref="BatteryCapacityMicroampereHourValue"/> to the more general <see cref="DimValue"/>
        /// </summary>
        public static implicit operator DimValue(
            BatteryCapacityMicroampereHourValue value
        ) => new(value.Value, value.Unit);

        /// <summary>
        /// An explicit conversion from <see cref="DimValue"/> to <see cref="BatteryCapacityMicroampereHourValue"/>
        /// </summary>
        public static explicit operator BatteryCapacityMicroampereHourValue(
            DimValue value
        )
        {
            // Reject other dimensions here, before ConvertTo is called, so that a length or time
            // value can never be read as a capacity number.
            if (value.DimUnit.Dimension != Dimension.BatteryCapacity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.BatteryCapacity));

            // Any battery-capacity unit is rescaled into microampere-hours. For example, 3 mAh
            // becomes a stored Value of 3000.
            return new BatteryCapacityMicroampereHourValue(value.ConvertTo(BatteryCapacityUnit.MicroampereHour).Value);
        }

        /// <summary>
        /// An implicit conversion from <see cref="BatteryCapacityMicroampereHourValue"/> to the more general <see cref="BatteryCapacityValue"/>
        /// </summary>
        public static implicit operator BatteryCapacityValue(
            BatteryCapacityMicroampereHourValue value
        ) => new(value.Value, value.Unit);

        /// <summary>
        /// An implicit conversion from <see cref="BatteryCapacityValue"/> to <see cref="BatteryCapacityMicroampereHourValue"/>
        /// </summary>
        ///
        public static implicit operator BatteryCapacityMicroampereHourValue(
            BatteryCapacityValue value
        ) => new(value.ConvertTo(BatteryCapacityUnit.MicroampereHour).Value);

        /// <summary>
        /// An implicit conversion from <see cref="BatteryCapacityMicroampereHourValue"/> to double
        /// </summary>
        public static implicit operator double(BatteryCapacityMicroampereHourValue value) => value.Value;

        /// <summary>
        /// An implicit conversion from double to <see cref="BatteryCapacityMicroampereHourValue"/>
        /// </summary>
        public static implicit operator BatteryCapacityMicroampereHourValue(
            double value
        ) => new(value);

        /// <summary/>
        public static bool operator ==(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left == (DimValue)right;

        /// <summary/>
        public static bool operator !=(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left != (DimValue)right;

        /// <summary/>
        public static bool operator <(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left < (DimValue)right;

        /// <summary/>
        public static bool operator <=(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left <= (DimValue)right;

        /// <summary/>
        public static bool operator >(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left > (DimValue)right;

        /// <summary/>
        public static bool operator >=(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (DimValue)left >= (DimValue)right;

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator -(
            BatteryCapacityMicroampereHourValue dv
        ) => new(-dv.Value);

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator +(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (BatteryCapacityMicroampereHourValue)((DimValue)left + (DimValue)right);

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator -(
            BatteryCapacityMicroampereHourValue left,
            BatteryCapacityMicroampereHourValue right
        ) => (BatteryCapacityMicroampereHourValue)((DimValue)left - (DimValue)right);

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator *(
            BatteryCapacityMicroampereHourValue left,
            double right
        ) => new(left.Value * right);

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator *(
            double left,
            BatteryCapacityMicroampereHourValue right
        ) => new(left * right.Value);

        /// <summary/>
        public static DimValue operator *(
            BatteryCapacityMicroampereHourValue left,
            DimValue right
        ) => (DimValue)left * right;

        // for rules regarding division, see DimValue. In particular, DV[x]/double = DV[x], and double/DV[x] = DV[1/x]

        /// <summary/>
        public static BatteryCapacityMicroampereHourValue operator /(
            BatteryCapacityMicroampereHourValue left,
            double right
        ) => (BatteryCapacityMicroampereHourValue)new DimValue(left.Value / right, left.Unit);

        /// <summary/>
        public static DimValue operator /(
            double left,
            BatteryCapacityMicroampereHourValue right
        ) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary/>
        public static DimValue operator /(
            BatteryCapacityMicroampereHourValue left,
            DimValue right
        ) => (DimValue)left / right;

        /// <summary>
        /// Converts the specified string representation into its BatteryCapacityMicroampereHourValue equivalent.
        /// </summary>
        /// <param name="s">A string representation of dimensional value.</param>
        /// <param name="dv">When this method returns, contains the dimensional value equivalent of the value contained in 'string' if the conversion succeeded, or zero if the conversion failed.</param>
        public static bool TryParse(string s, out BatteryCapacityMicroampereHourValue dv)
        {
            // Microampere-hours is the default unit, so text with no unit is read as
            // microampere-hours. Text that states another capacity unit is converted by the cast
            // below.
            bool result = DimValue.TryParse(s, BatteryCapacityMicroampereHourUnit.Instance.Id, out DimValue parseResult);

            // On failure the out value is default, which is a Value of 0 µAh, so callers must
            // check the returned flag.
            if(result)
                dv = (BatteryCapacityMicroampereHourValue)parseResult;
            else
                dv = default(BatteryCapacityMicroampereHourValue);

            // The cast above can still throw if the parsed unit belongs to another dimension. The
            // flag only covers the parse step.
            return result;
        }

        /// <summary>
        /// Converts the specified string representation into its BatteryCapacityMicroampereHourValue equivalent using the provided format.
        /// </summary>
        /// <param name="s">A string representation of dimensional value.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific parsing information about value.</param>
        /// <param name="preferences">The dimensional preferences which will provide a default dimensional unit and significant digits, when these are not otherwise stated.</param>
        /// <param name="dv">When this method returns, contains the dimensional value equivalent of the value contained in 'string' if the conversion succeeded, or zero if the conversion failed.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out BatteryCapacityMicroampereHourValue dv)
        {
            // Provider and preferences shape how the number and unit are read. A unit stated in
            // the text overrides the microampere-hour default.
            bool result = DimValue.TryParse(s, provider, preferences, BatteryCapacityMicroampereHourUnit.Instance.Id, out DimValue parseResult);

            // A failed parse leaves the out value at zero µAh. It is not left unassigned.
            if (result)
                dv = (BatteryCapacityMicroampereHourValue)parseResult;
            else
                dv = default(BatteryCapacityMicroampereHourValue);

            return result;
        }

        /// <summary>
        /// Converts the specified string representation into its BatteryCapacityMicroampereHourValue equivalent.
        /// </summary>
        public static BatteryCapacityMicroampereHourValue Parse(string s)
        {
            // A unitless string means microampere-hours. If the string names a unit of another
            // dimension, the explicit cast throws InvalidCastException.
            return (BatteryCapacityMicroampereHourValue)DimValue.Parse(s, BatteryCapacityMicroampereHourUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string representation into its BatteryCapacityMicroampereHourValue equivalent.
        /// </summary>
        /// <param name="s">A string representation of dimensional value.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific parsing information about value.</param>
        /// <param name="preferences">The dimensional preferences which will provide a default dimensional unit and significant digits, when these are not otherwise stated.</param>
        /// <returns>A BatteryCapacityMicroampereHourValue equivalent to the string passed as parameter.</returns>
        public static BatteryCapacityMicroampereHourValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The cast enforces the battery-capacity dimension and rescales, so "0.5 mAh" yields a
            // Value of 500.
            return (BatteryCapacityMicroampereHourValue)DimValue.Parse(s, BatteryCapacityMicroampereHourUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor with unscaled value.
        /// </summary>
        public BatteryCapacityMicroampereHourValue(double value)
        {
            // The number is stored as-is and always means microampere-hours. No scaling happens
            // here.
            Value = value;
        }

        /// <summary>
        /// Constructor with string parsing.
        /// </summary>
        public BatteryCapacityMicroampereHourValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)BatteryCapacityUnit.MicroampereHour, provider, preferences);

            // note: any errors are thrown during parsing
            Value = dv.ConvertTo(BatteryCapacityUnit.MicroampereHour).Value;
        }

        /// <summary>
        /// The value expressed in microampere-hours.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of the value.
        /// </summary>
        public BatteryCapacityUnit Unit => BatteryCapacityUnit.MicroampereHour;
        
        /// <summary>
        /// The unit is fixed, so the interface always reports microampere-hours whatever Value
        /// holds.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => Unit;
        /// <summary>
        /// The unit metadata comes from the repository, so microampere-hours must be registered
        /// there, or this indexer lookup fails.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        /// <summary>
        /// Gets absolute value.
        /// </summary>
        public BatteryCapacityMicroampereHourValue Abs() => new(Math.Abs(Value));

        /// <summary>
        /// Convert to the equivalent value in the standard unit of BatteryCapacityUnit: BatteryCapacityUnit.AmpereHour.
        /// </summary>
        public BatteryCapacityValue ToStandardUnit()
        {
            // The repository decides whether this unit is standard. If it is not, the value is
            // converted to ampere-hours. For example, 2500000 µAh becomes 2.5 Ah.
            var thisDu = ((IDimValue)this).DimUnit;
            if(thisDu.IsStandard)
                return (BatteryCapacityValue)this;

            // The result is cast to the general capacity type, so the caller gets a value tagged
            // with ampere-hours.
            return (BatteryCapacityValue)DimUnitConverter.Convert(this, BatteryCapacityUnit.AmpereHour);
        }

        /// <summary>
        /// Convert to the equivalent value in the provided unit.
        /// </summary>
        /// <param name="unit">dimension unit</param>
        /// <returns>value in new unit</returns>
        public BatteryCapacityValue ConvertTo(BatteryCapacityUnit unit) => (BatteryCapacityValue)DimUnitConverter.Convert(this, unit);

        /// <summary>
        /// Check whether conversion to unit is supported.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert(Unit, dimUnitId);

        /// <summary>
        /// The converter returns the general interface type, so the caller may receive a different
        /// concrete type than this struct.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The unit is fixed by the type, so automatic unit selection has nothing to choose and
        /// returns this value unchanged.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #region overrides

        /// <summary>
        /// Compares this instance to a specified object.
        /// </summary>
        /// <returns>
        /// -1 if this value is smaller, 1 if it is larger, otherwise 0 (also when <paramref name="other"/> is not a dimensional value).
        /// </returns>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, including null, compares as equal. Sorting
            // mixed collections therefore groups such items with equal values rather than
            // throwing.
            if (!(other is IDimValue))
                return 0;

            // Both sides are compared as general dimensional values, so 1 mAh and 1000 µAh compare
            // by magnitude, not by the raw numbers 1 and 1000.
            var otherDv = new DimValue((IDimValue)other);
            // Checking less-than and then greater-than means a pair for which neither holds, such
            // as one involving NaN, returns 0.
            if ((DimValue)this < otherDv)
                return -1;
            if ((DimValue)this > otherDv)
                return 1;

            return 0;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The dimensional preferences which will provide a default dimensional unit and significant digits, when these are not otherwise stated.</param>
        /// <returns></returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">Inline formatting spec.</param>
        /// <returns></returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">Inline formatting spec.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">Inline formatting spec.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific formatting information.</param>
        /// <param name="preferences">The dimensional preferences which will provide a default dimensional unit and significant digits, when these are not otherwise stated.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) =>
            ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// Returns value as string using invariant culture and discard all formatting - this is in "machine language", and can be reconstructed into a value via Parse().
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion

        #region IConvertible

        /// <summary>
        /// This is a composite value, not a primitive, so the general object type code is reported.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        /// <summary>
        /// Only double and string conversions carry meaning for a capacity with a unit. All other
        /// primitive conversions throw.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();

        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();

        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();

        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();

        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();

        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();

        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();

        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();

        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();

        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// This uses the provider overload with no preferences, so the text includes the unit.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// This returns the raw microampere-hour number with no rescaling. For example, a 2 mAh
        /// capacity held here yields 2000.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact type matches are checked first. The general capacity type keeps the
            // microampere-hour unit.
            if (conversionType == typeof(BatteryCapacityValue))
                return (BatteryCapacityValue)this;

            // Converting to double gives the bare microampere-hour number and drops the unit.
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface type is answered with the general value type, which
            // implements it.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Other fixed-unit capacity types are built through their single-double constructor
            // after rescaling. For example, 2000 µAh becomes a milliampere-hour value of 2.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var du) && du.Dimension == Dimension.BatteryCapacity)
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert((DimValue)this, du.Id).Value});

            // Any other type, including types from other dimensions, is refused.
            throw new NotSupportedException();
        }

        #endregion

        #region fields

        /// <summary>
        /// Zero value of this dimension.
        /// </summary>
        public static readonly BatteryCapacityMicroampereHourValue Zero = new(0.0);

        #endregion

        #region serialization

        // default serialization unit is as invariant string
        [DataMember(Name = nameof(Value))]
        private string SerValue {
            // The value is serialized as an invariant, unit-bearing string. This keeps the data
            // independent of the reader's culture and states its unit explicitly.
            get => ToInvariantAsIsString();
            set {
                // The invariant culture must match the getter's format. Any capacity unit in the
                // data is accepted and rescaled to microampere-hours. Malformed text throws and
                // aborts deserialization.
                var dv = DimValue.Parse(value, Dimension.BatteryCapacity, CultureInfo.InvariantCulture);
                // note: any errors are thrown during parsing
                Value = dv.ConvertTo(BatteryCapacityUnit.MicroampereHour).Value;
            }
        }

        #endregion
    }
}
