/*
 * Holds a voltage-to-acceleration ratio as a double fixed in microvolt per metre per second
 * squared. Most work goes through the general DimValue type: equality, ordering, addition,
 * subtraction, hashing and formatting first cast both sides to DimValue. Results that stay in this
 * dimension come back through the explicit cast, which checks the dimension and rescales to
 * microvolt. Parsing, the string constructor and data-contract loading accept any unit of the
 * dimension and store the value rescaled. Value is the only state, since Unit is the same for
 * every instance.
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
    [TypeConverter(typeof(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2ValueTypeConverter))]
    public struct VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs Value with this type's fixed unit id; every DimValue-based operator below starts
        /// from this cast, so the number never travels without its unit.
        /// </summary>
        public static implicit operator DimValue(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(DimValue value)
        {
            // Any other dimension is rejected with InvalidCastException and the resource message
            // before any conversion; an accepted value is rescaled into microvolt, which is how
            // sums and parses given in other units land here.
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }

            return new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(
                value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Value and unit pass through unchanged; no rescaling happens on this widening path.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value value)
        {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }

        /// <summary>
        /// The reverse path does rescale, so a general value held in any unit of the dimension
        /// arrives expressed in microvolt.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(VoltageToAccelerationRatioValue value)
        {
            return new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(value.ConvertTo(VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Drops the unit: the double is the plain microvolt count.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as already in microvolt, so 2.5 becomes 2.5 µV per m/s² with no
        /// conversion.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(double value)
        {
            return new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(value);
        }

        /// <summary>
        /// Equality and the four ordering operators compare through DimValue rather than comparing
        /// Value directly.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) == ((DimValue)right);

        public static bool operator !=(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) != ((DimValue)right);

        public static bool operator <(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) < ((DimValue)right);

        public static bool operator <=(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) <= ((DimValue)right);

        public static bool operator >(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) > ((DimValue)right);

        public static bool operator >=(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => ((DimValue)left) >= ((DimValue)right);

        /// <summary>
        /// Negation flips Value directly without a DimValue round trip.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value dv) => new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(-dv.Value);

        /// <summary>
        /// The sum is formed by DimValue and brought back through the explicit cast, so it passes
        /// the dimension check and ends up in microvolt; addition and subtraction are the only
        /// arithmetic here that goes that way.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator +(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)((DimValue)left + (DimValue)right);

        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number stays on Value, e.g. 4 µV per m/s² times 2.5 gives 10.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator *(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, double right) => new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(left.Value * right);

        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator *(double left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(left * right.Value);

        /// <summary>
        /// Multiplying by another DimValue can change the dimension, so the product stays a
        /// DimValue rather than this type.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// The quotient is wrapped as a DimValue in this unit and cast back, e.g. 6 divided by 2
        /// gives 3; a zero divisor yields infinity or NaN by double rules before the cast.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value operator /(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, double right) => (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number is treated as dimensionless, so the quotient has the inverse dimension and is
        /// returned as a DimValue, not as this type.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// This type's unit id goes to DimValue.TryParse; a success is rescaled through the
        /// explicit cast, and a failure leaves dv at default, whose Value is 0.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value dv)
        {
            if (DimValue.TryParse(s, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance.Id, out DimValue value))
            {
                dv = (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// Same flow as the shorter overload, with provider and preferences handed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value dv)
        {
            if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance.Id, out DimValue value))
            {
                dv = (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// DimValue's parse exceptions propagate, and a parsed value outside this dimension makes
        /// the explicit cast throw InvalidCastException.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value Parse(string s) => (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance.Id);

        public static VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Unit.Instance.Id, provider, preferences);

        /// <summary>
        /// Shared zero in microvolt; a default instance also has Value 0 and the same unit.
        /// </summary>
        public static readonly VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value Zero = new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(0);

        public VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this accepts any unit of the dimension, with this type's unit as default,
        /// then rescales to microvolt.
        /// </summary>
        public VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Errors from Parse or ConvertTo propagate, so bad text never produces an instance.
            DimValue value = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2, provider, preferences);
            Value = value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2).Value;
        }

        /// <summary>
        /// The only mutable state; the unit comes from the type, not from a field.
        /// </summary>
        public double Value { get; set; }

        public VoltageToAccelerationRatioUnit Unit => VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks the unit description up in DimUnitRepository by this type's id on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value Abs() => new VoltageToAccelerationRatioMicrovoltPerMetrePerSecond2Value(Math.Abs(Value));

        /// <summary>
        /// If the repository marks this unit as standard the value is returned unchanged; otherwise
        /// it is converted to volt per metre per second squared.
        /// </summary>
        public VoltageToAccelerationRatioValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (VoltageToAccelerationRatioValue)this;
            }

            return (VoltageToAccelerationRatioValue)DimUnitConverter.Convert(this, (DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
        }

        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit) => (VoltageToAccelerationRatioValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// Checks convertibility between unit ids only; Value plays no part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Returns this instance unchanged, so the preferred unit system has no effect and the unit
        /// stays microvolt.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as 0; otherwise both sides
        /// become DimValues and the ordering operators decide, e.g. 2 against 3 of this type gives
        /// -1, and 0 when neither operator holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }

            var otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue)
            {
                return -1;
            }

            if ((DimValue)this > otherValue)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both go through DimValue, which keeps hash codes in step with
        /// that equality.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// preventUnitConversion keeps the text in microvolt instead of letting DimValue pick
        /// another unit; the overloads below do the same.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// The serialization property below uses this, so stored text carries the number together
        /// with its own unit.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Only double, text and the ToType targets are supported; the other IConvertible
        /// conversions throw NotSupportedException.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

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
        /// Calls the ToString(provider, preferences) overload with preferences left null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Checks run in order: the general dimension value type, double (the microvolt count),
        /// DimValue, then IDimValue, which gets a boxed DimValue. Any other type must map in
        /// DimUnitRepository.UnitsByType to a unit of this dimension and is then built through its
        /// constructor taking the converted double; everything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageToAccelerationRatioValue))
            {
                return (VoltageToAccelerationRatioValue)this;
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
                return (DimValue)this;
            }

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.VoltageToAccelerationRatio)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Data-contract serialization writes this string under the member name "Value" instead of
        /// the double property.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }

            set
            {
                // Parses with the invariant culture and requires this dimension, then rescales, so
                // stored text in another unit of the dimension loads as microvolt.
                var dv = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2).Value;
            }
        }
    }
}
