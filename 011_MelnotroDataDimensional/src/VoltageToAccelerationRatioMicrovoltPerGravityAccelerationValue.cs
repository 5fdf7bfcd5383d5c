/*
 * Represents a VoltageToAccelerationRatio quantity whose unit is fixed at
 * MicrovoltPerGravityAcceleration, so the struct stores only a double and takes its unit from the
 * constant Unit property. Comparison, addition, subtraction, equality, hashing and formatting
 * convert to DimValue through the implicit operator and delegate to it. Negation, Abs and scaling
 * by a double act on Value directly. Values arriving from DimValue,
 * VoltageToAccelerationRatioValue, text or serialized data are converted into
 * MicrovoltPerGravityAcceleration first, so Value is always read in that unit. Conversions out to
 * other units go through DimUnitConverter.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValueTypeConverter))]
    public struct VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero has Value 0.0, the same content as default of this struct, since Value is the only
        /// stored data.
        /// </summary>
        public static readonly VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue Zero = new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(0.0);
        
        /// <summary>
        /// Pairs the stored number with this type's fixed unit id; every operator and method below
        /// that casts to DimValue relies on this to carry the unit along.
        /// </summary>
        public static implicit operator DimValue(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects a DimValue of any other dimension with InvalidCastException, then converts the
        /// number into MicrovoltPerGravityAcceleration, so a value given in VoltPerMetrePerSecond2
        /// is converted before it is stored.
        /// </summary>
        public static explicit operator VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration).Value);
        }

        /// <summary>
        /// Widening keeps the number and records this fixed unit; no conversion happens in this
        /// direction.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue value)
        {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: the source is converted to
        /// MicrovoltPerGravityAcceleration first, so the stored number can differ from the source's
        /// number.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(VoltageToAccelerationRatioValue value)
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(value.ConvertTo(VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration).Value);
        }

        /// <summary>
        /// Drops the unit: the double is the number in MicrovoltPerGravityAcceleration, and the
        /// caller must know that unit to read it.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Treats the double as already in MicrovoltPerGravityAcceleration with no conversion, so
        /// 5.0 becomes Value 5 of this unit.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(double value)
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(value);
        }

        /// <summary>
        /// Equality and ordering are decided by DimValue's operators after both sides are cast;
        /// both operands carry the same fixed unit id into that comparison.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the sign of Value directly, without a DimValue round trip.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue dv)
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference go through DimValue arithmetic and back through the explicit cast,
        /// which re-checks the dimension and converts the result into
        /// MicrovoltPerGravityAcceleration before it is returned.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator +(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)((DimValue)left + (DimValue)right);
        }

        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling multiplies Value directly and keeps the unit: Value 2.5 times 4 gives Value 10.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator *(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, double right)
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(left.Value * right);
        }

        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator *(double left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(left * right.Value);
        }
        
        /// <summary>
        /// Returns a DimValue rather than this struct; the product's unit and dimension are left to
        /// DimValue multiplication.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike scaling, division wraps the quotient in a DimValue in this unit and casts it
        /// back, so it passes the dimension check: Value 10 divided by 4 stores 2.5. Dividing by
        /// 0.0 follows double rules and gives infinity or NaN instead of throwing at the division.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue operator /(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, double right)
        {
            return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Builds a dimensionless DimValue from the double and divides it by this value; the result
        /// stays a DimValue because DimValue division decides its unit.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Hands this unit's Id to DimValue.TryParse; on success the explicit cast still checks the
        /// dimension and can throw InvalidCastException, and on failure dv is set to default, whose
        /// Value is 0.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue dv)
        {
            if (DimValue.TryParse(s, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance.Id, out var dimValue))
            {
                dv = (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)dimValue;
                return true;
            }
            dv = default(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue);
            return false;
        }

        /// <summary>
        /// Provider and preferences come before the unit id in DimValue.TryParse's argument order,
        /// but after it in DimValue.Parse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance.Id, out var dimValue))
            {
                dv = (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)dimValue;
                return true;
            }
            dv = default(VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue);
            return false;
        }

        /// <summary>
        /// Throws wherever DimValue.Parse fails or the cast's dimension check fails, instead of
        /// returning false.
        /// </summary>
        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue Parse(string s)
        {
            return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue)DimValue.Parse(s, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance.Id);
        }

        public static VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue) DimValue.Parse(s, VoltageToAccelerationRatioMicrovoltPerGravityAccelerationUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Stores the number unchanged, taken to be in MicrovoltPerGravityAcceleration.
        /// </summary>
        public VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Passes MicrovoltPerGravityAcceleration as the unit id to DimValue.Parse and then
        /// converts the result to that unit, so Value ends in this unit whatever unit the text
        /// named; null provider and preferences are passed on unchanged.
        /// </summary>
        public VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dvStorage = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration, provider, preferences);
            Value = dvStorage.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration).Value;
        }

        /// <summary>
        /// Settable, so the struct is mutable; assigning Value never changes the unit, which is
        /// fixed by Unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Always MicrovoltPerGravityAcceleration; no field stores a unit.
        /// </summary>
        public VoltageToAccelerationRatioUnit Unit
        {
            get { return VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the fixed unit id up in DimUnitRepository.Units on every access.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        public VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue Abs()
        {
            return new VoltageToAccelerationRatioMicrovoltPerGravityAccelerationValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks this unit as standard, the value is returned unchanged through
        /// the implicit widening; otherwise it is converted to VoltPerMetrePerSecond2.
        /// </summary>
        public VoltageToAccelerationRatioValue ToStandardUnit()
        {
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert(this, (DimUnitId) VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
        }

        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit)
        {
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Checks convertibility from the fixed unit id alone; Value is not consulted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns this value boxed and unchanged whatever preferredSystem is, because the unit
        /// cannot change.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }
        
        /// <summary>
        /// Anything that is not an IDimValue, null included, yields 0, the same result as an equal
        /// value; otherwise both sides become DimValue and its &lt; and &gt; operators decide -1 or
        /// 1.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var dv = new DimValue((IDimValue) other);
            if ((DimValue) this < dv)
                return -1;
            if ((DimValue) this > dv)
                return 1;
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the DimValue form, which keeps the two
        /// consistent with each other.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload formats the DimValue form and passes true as the final argument
        /// to DimValue's formatter.
        /// </summary>
        public override string ToString()
        {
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
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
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
            return ToString(provider, null);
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
        /// Returns the raw number in MicrovoltPerGravityAcceleration without conversion; provider
        /// is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order: the general ratio type, double, DimValue, IDimValue (which also
        /// receives a DimValue, not this struct), then types registered in
        /// DimUnitRepository.UnitsByType. A registered type of this dimension is built by
        /// Activator.CreateInstance with the converted number, so it needs a public constructor
        /// taking one double; other dimensions and unregistered types throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof (VoltageToAccelerationRatioValue))
                return (VoltageToAccelerationRatioValue)this;
            if (conversionType == typeof (double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof (DimValue))
                return (DimValue)this;
            if (conversionType == typeof (IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit))
            {
                if (dimUnit.Dimension == Dimension.VoltageToAccelerationRatio)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
                }
                throw new NotSupportedException();
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores the value as a string named "Value"; the Value property has no
        /// DataMember, so this private property is the only member DataContract serialization
        /// writes.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the invariant "as is" text of the DimValue form, which carries this unit.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reads with the invariant culture, constrained to this dimension, then converts
                // into MicrovoltPerGravityAcceleration, so Value ends in this unit whatever unit
                // the stored text named.
                var dvStorage = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture);
                Value = dvStorage.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration).Value;
            }
        }
    }
}
