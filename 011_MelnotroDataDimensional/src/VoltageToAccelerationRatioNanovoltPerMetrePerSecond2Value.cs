/*
 * Holds a voltage-to-acceleration ratio as a double whose unit is always nanovolt per metre per
 * second squared. Equality, ordering, addition, subtraction, hashing and formatting all lift both
 * operands into DimValue. Results that remain in this dimension return through the explicit cast,
 * which checks the dimension and converts to nanovolt. Text reaching the parse methods, the string
 * constructor or data-contract loading may use any unit of the dimension and is stored rescaled.
 * Negation, scaling by a number and Abs act on Value alone.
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
    [TypeConverter(typeof(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2ValueTypeConverter))]
    public struct VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Attaches this type's fixed unit id to Value; the DimValue-based operators below all
        /// begin with this cast.
        /// </summary>
        public static implicit operator DimValue(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(DimValue value)
        {
            // A DimValue of any other dimension raises InvalidCastException using the resource
            // message; one of this dimension is converted into nanovolt, which is how values
            // parsed or summed in other units end up here.
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }

            return new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(
                value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Widening keeps Value and unit exactly as they are.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value value)
        {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Narrowing converts first, so a general value in any unit of the dimension comes out
        /// expressed in nanovolt.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(VoltageToAccelerationRatioValue value)
        {
            return new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(value.ConvertTo(VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// The unit is discarded; the double is the nanovolt count.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value value)
        {
            return value.Value;
        }

        /// <summary>
        /// A double is assumed to be in nanovolt already, so 40 becomes 40 nV per m/s² unchanged.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(double value)
        {
            return new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(value);
        }

        /// <summary>
        /// Equality and ordering are decided by DimValue's operators, not by comparing Value
        /// directly.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) == ((DimValue)right);

        public static bool operator !=(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) != ((DimValue)right);

        public static bool operator <(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) < ((DimValue)right);

        public static bool operator <=(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) <= ((DimValue)right);

        public static bool operator >(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) > ((DimValue)right);

        public static bool operator >=(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => ((DimValue)left) >= ((DimValue)right);

        /// <summary>
        /// Negates Value in place of a DimValue round trip.
        /// </summary>
        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value dv) => new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(-dv.Value);

        /// <summary>
        /// DimValue forms the sum and the explicit cast brings it back, checking the dimension and
        /// converting to nanovolt; subtraction follows the same path.
        /// </summary>
        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator +(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)((DimValue)left + (DimValue)right);

        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplying by a number acts on Value only, e.g. 3 nV per m/s² times 4 gives 12.
        /// </summary>
        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator *(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, double right) => new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(left.Value * right);

        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator *(double left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(left * right.Value);

        /// <summary>
        /// The product with another DimValue may have a different dimension, so it is returned as a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// The quotient is wrapped in this unit and cast back, e.g. 9 divided by 3 gives 3;
        /// dividing by zero gives infinity or NaN by double rules.
        /// </summary>
        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value operator /(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, double right) => (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number becomes a dimensionless DimValue, so the result has the inverse dimension and
        /// cannot be this type.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Passes this type's unit id to DimValue.TryParse; on success the explicit cast rescales,
        /// and on failure dv is default with Value 0.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value dv)
        {
            if (DimValue.TryParse(s, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance.Id, out DimValue value))
            {
                dv = (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// Like the overload above, but the format provider and preferences reach
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value dv)
        {
            if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance.Id, out DimValue value))
            {
                dv = (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// Parse exceptions from DimValue propagate, and a parsed value from another dimension
        /// fails the explicit cast with InvalidCastException.
        /// </summary>
        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value Parse(string s) => (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance.Id);

        public static VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Unit.Instance.Id, provider, preferences);

        /// <summary>
        /// Shared zero in nanovolt, equal in content to a default instance.
        /// </summary>
        public static readonly VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value Zero = new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(0);

        public VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Accepts any unit of the dimension, then rescales to nanovolt.
        /// </summary>
        public VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // If Parse or ConvertTo throws, the exception leaves the constructor and no instance
            // is built.
            DimValue value = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2, provider, preferences);
            Value = value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2).Value;
        }

        /// <summary>
        /// Sole mutable state; the unit is implied by the type.
        /// </summary>
        public double Value { get; set; }

        public VoltageToAccelerationRatioUnit Unit => VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Resolves the unit description through DimUnitRepository each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value Abs() => new VoltageToAccelerationRatioNanovoltPerMetrePerSecond2Value(Math.Abs(Value));

        /// <summary>
        /// A unit flagged as standard is returned as is; otherwise the value is converted to volt
        /// per metre per second squared.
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
        /// Only the two unit ids matter here; Value is not consulted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Ignores the preferred system and returns this instance, so the unit stays nanovolt.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// A non-IDimValue argument, null included, gives 0; otherwise the DimValue ordering
        /// operators give -1 or 1, e.g. 5 against 2 of this type gives 1, and 0 when neither holds.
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
        /// Both Equals and GetHashCode defer to DimValue, so equal values hash alike under
        /// DimValue's rules.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// preventUnitConversion keeps output in nanovolt whatever DimValue would otherwise choose;
        /// every ToString overload here passes it.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Used for serialization below, so the stored text includes the unit.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Beyond double, text and ToType, every IConvertible conversion throws
        /// NotSupportedException.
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
        /// Forwards to ToString(provider, preferences) without preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Tried in order: the general dimension value type, double (the nanovolt count), DimValue,
        /// and IDimValue (answered with a boxed DimValue). A type that
        /// DimUnitRepository.UnitsByType maps to a unit of this dimension is created from the
        /// converted double via its constructor; any other type throws NotSupportedException.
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
        /// This string, not the double property, is what data-contract serialization writes as
        /// "Value".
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
                // Uses the invariant culture and demands this dimension, then converts, so text
                // saved in another unit of the dimension loads as nanovolt.
                var dv = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2).Value;
            }
        }
    }
}
