/*
 * Wraps a double as a voltage-to-acceleration-ratio quantity whose unit is fixed to millivolt per
 * metre per second squared, so only the number is stored and the unit comes from a constant
 * property. Comparisons, equality, hashing, sums, differences and text forms all work by turning
 * each operand into a DimValue and using its operators, then casting back where a typed result is
 * needed. The explicit DimValue cast is where the dimension is checked and the number rescaled,
 * and parsing, addition, subtraction, division by a number and data-contract reading pass through
 * it or through ConvertTo. Negation, Abs and scaling by a plain double act directly on Value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a physical value with millivolt per metre per second square unit.
    /// </summary>
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional"), TypeConverter(typeof(TypeConverters.VoltageToAccelerationRatioMillivoltPerMetrePerSecond2ValueTypeConverter))]
    [Serializable]
    public struct VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs Value with the constant unit id and does no rescaling, so 5 here becomes a
        /// DimValue of 5 millivolt per metre per second squared; most operators below depend on
        /// this cast.
        /// </summary>
        public static implicit operator DimValue(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Takes a DimValue in any unit of this dimension and rescales it to millivolt per metre
        /// per second squared via ConvertTo; any other dimension throws InvalidCastException first,
        /// with a message built from the IncompatibleUnits resource, the offending unit and the
        /// expected dimension.
        /// </summary>
        public static explicit operator VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(
                value.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Hands the number and this unit to the general VoltageToAccelerationRatioValue unchanged,
        /// so widening to the general type never rescales.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value value)
        {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit yet it may rescale: the general value, whatever its unit, is converted to
        /// millivolt per metre per second squared before its number is kept, so the stored double
        /// can differ from the source's number.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(VoltageToAccelerationRatioValue value)
        {
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(
                value.ConvertTo(VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Drops the unit and yields the raw number in millivolt per metre per second squared, not
        /// a standard-unit figure.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double is taken as already being in this unit: 2.5 becomes 2.5 millivolt per metre
        /// per second squared, with no check or scaling.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(double value)
        {
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(value);
        }

        /// <summary>
        /// Equality and the four ordering operators below are decided by DimValue's operators on
        /// the converted operands.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negates the stored number directly; 3 becomes -3 in the same unit.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value dv)
        {
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(-dv.Value);
        }

        /// <summary>
        /// Although both operands share this unit, the sum is formed in DimValue and sent through
        /// the explicit cast, so the result passes the dimension check and is rescaled into this
        /// unit.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator +(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Same route as addition: subtract as DimValue, then the explicit cast checks the
        /// dimension and returns the difference in this unit.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling by a number stays in this unit and bypasses DimValue: 2.5 times 4 stores 10.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator *(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, double right)
        {
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(left.Value * right);
        }

        /// <summary>
        /// Lets the scalar come first; 4 times 2.5 also stores 10.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator *(double left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(left * right.Value);
        }

        /// <summary>
        /// Returns an untyped DimValue because multiplying by an arbitrary dimensional value can
        /// change the dimension, which this struct cannot hold.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, DimValue right)
        {
            return ((DimValue) left) * right;
        }

        /// <summary>
        /// Unlike multiplication, the quotient is wrapped in a DimValue of this unit and passed
        /// through the explicit cast; 10 divided by 4 stores 2.5. Dividing by zero follows double
        /// arithmetic and gives infinity or NaN.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value operator /(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, double right)
        {
            return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue before dividing, so the result carries
        /// the reciprocal dimension and is returned untyped.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Division by a dimensional value can change the dimension, so the DimValue result is
        /// returned as is.
        /// </summary>
        public static DimValue operator /(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value left, DimValue right)
        {
            return ((DimValue) left) / right;
        }

        /// <summary>
        /// Supplies this unit's id as the unit argument to DimValue.TryParse; a successful result
        /// still goes through the explicit cast, so its dimension check and rescaling apply. On
        /// failure dv is default, whose Value is 0.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value dv)
        {
            DimValue temp;
            if (DimValue.TryParse(s, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance.Id, out temp))
            {
                dv = (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) temp;
                return true;
            }
            dv = default(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value);
            return false;
        }

        /// <summary>
        /// Here provider and preferences precede the unit id, the reverse of Parse's argument
        /// order; a failed parse likewise leaves default (Value 0) in dv.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider,
            IDimPreferences preferences, out VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value dv)
        {
            DimValue temp;
            if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance.Id, out temp))
            {
                dv = (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) temp;
                return true;
            }
            dv = default(VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value);
            return false;
        }

        /// <summary>
        /// Failures from DimValue.Parse propagate, and a parsed value of another dimension makes
        /// the explicit cast throw InvalidCastException.
        /// </summary>
        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value Parse(string s)
        {
            return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) DimValue.Parse(s, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance.Id);
        }

        public static VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value Parse(string s,
            IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Same as above with the culture and preferences forwarded; preferences may be left
            // null.
            return (VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value) DimValue.Parse(s, VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Unit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value"/> struct.
        /// </summary>
        /// <param name="value">Value.</param>
        public VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(double value)
        {
            // Value is the only stored state; the unit is never stored because Unit returns a
            // constant.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value"/> struct.
        /// </summary>
        /// <param name="s">The string representation of the value.</param>
        /// <param name="provider">An object that supplies culture-specific information about the string.</param>
        /// <param name="preferences">Dimensional preferences.</param>
        /// <remarks>
        /// <para>String representation can be parsed in any unit of the dimension.</para>
        /// </remarks>
        public VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with this unit's id as the unit argument, then converts to this unit, so text
            // written in another unit of the dimension is rescaled before being stored.
            var temp = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2, provider, preferences);
            Value = temp.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2).Value;
        }

        /// <summary>
        /// Gets the numerical part of the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the dimensional unit.
        /// </summary>
        public VoltageToAccelerationRatioUnit Unit => VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2;

        /// <summary>
        /// Gets the physical unit of the value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looks the unit object up in DimUnitRepository.Units on every access, keyed by the
        /// constant unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns an absolute value of this value.
        /// </summary>
        /// <returns>Absolute value.</returns>
        public VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value Abs()
        {
            // Operates on the stored number only; -3 becomes 3 in the same unit.
            return new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this instance to standard unit value.
        /// </summary>
        /// <returns>Standard unit value.</returns>
        public VoltageToAccelerationRatioValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value passes through unchanged;
            // otherwise it is converted to volt per metre per second squared.
            if (((IDimValue) this).DimUnit.IsStandard)
                return (VoltageToAccelerationRatioValue) this;
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
        }

        /// <summary>
        /// Converts the physical value to the equivalent value in different dimension unit.
        /// </summary>
        /// <param name="unit">Target dimension unit.</param>
        /// <returns>Equivalent value in different dimension unit.</returns>
        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit)
        {
            // Returns the general VoltageToAccelerationRatioValue because the target can be any
            // unit of the dimension, not just this one.
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        /// <summary>
        /// Determines whether the value supports conversions to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The unit in question.</param>
        /// <returns>True if the conversion is supported; false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Asks DimUnitConverter about the pair of this unit and the target, without looking at
            // Value.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Accepts any unit id and returns whatever DimUnitConverter produces, so it is not
            // limited to VoltageToAccelerationRatioUnit targets.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so the preferred system is ignored and the same value
            // comes back.
            return this;
        }

        /// <summary>
        /// Compares this instance to another object.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>
        /// Less than zero if this instance is less than the other object.
        /// Zero if this instance is equal to other object.
        /// Greater than zero if this instance is greater than the other object.
        /// </returns>
        public int CompareTo(object other)
        {
            // An argument that is not an IDimValue, null included, yields 0; otherwise it is
            // wrapped in a new DimValue and ordered with DimValue's operators, giving -1 if this
            // is smaller, 1 if larger, else 0.
            if (!(other is IDimValue))
                return 0;
            var right = new DimValue((IDimValue) other);
            if ((DimValue) this < right)
                return -1;
            if ((DimValue) this > right)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and hashing both defer to this value's DimValue form.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Each ToString overload converts to DimValue and passes true as the last argument of
            // the matching DimValue overload.
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // Supplies the text that the data-contract getter below writes.
            return ((DimValue) this).ToInvariantAsIsString();
        }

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
            // Forwards to the public overload with preferences left null.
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
            // Returns the raw number in millivolt per metre per second squared, matching the
            // implicit double cast.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks run in order: the general ratio type, double, DimValue, IDimValue (answered
            // with a DimValue), then a unit-specific type registered in
            // DimUnitRepository.UnitsByType. That last case must belong to this dimension; the
            // value is converted to that unit and its number handed to the type's constructor
            // through Activator.CreateInstance. Any other type throws NotSupportedException.
            if (conversionType == typeof(VoltageToAccelerationRatioValue))
                return (VoltageToAccelerationRatioValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.VoltageToAccelerationRatio)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Data contracts serialize this string under the name Value in place of the double
        /// property.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the text from ToInvariantAsIsString.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading parses with the invariant culture and only the dimension given, then
                // rescales to this unit, so stored text in any unit of the dimension is accepted.
                var dimValue = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, provider: CultureInfo.InvariantCulture, preferences: null);
                Value = dimValue.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2).Value;
            }
        }

        /// <summary>
        /// A statically typed 0 value.
        /// </summary>
        public static readonly VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value Zero = new VoltageToAccelerationRatioMillivoltPerMetrePerSecond2Value(0);
    }
}
