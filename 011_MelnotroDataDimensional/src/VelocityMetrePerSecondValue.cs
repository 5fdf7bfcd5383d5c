/*
 * Represents a velocity whose number is always held in metres per second; its unit is fixed and
 * has no storage. Every value that enters (from a DimValue, a VelocityValue, a parsed string or
 * the serialized form) is converted to metres per second before being kept. Comparisons, addition,
 * subtraction and most formatting widen both sides to DimValue through the implicit operator and
 * let DimValue do the work. Results that stay velocities are narrowed back with the checked
 * explicit cast, which rescales them to metres per second. Results of other dimensions stay
 * DimValue.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using TypeConverters;

    /// <summary>
    /// Serialization goes only through the private SerValue member, so the wire form is a
    /// unit-bearing invariant string rather than the bare double.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VelocityMetrePerSecondValueTypeConverter))]
    public struct VelocityMetrePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero metres per second; equal to default(VelocityMetrePerSecondValue), because the unit
        /// is fixed and Value defaults to 0.
        /// </summary>
        public static readonly VelocityMetrePerSecondValue Zero = new VelocityMetrePerSecondValue(0);


        #region Operators

        /// <summary>
        /// Widening cannot fail: the number is paired with the fixed metres-per-second unit id, so
        /// no conversion is needed.
        /// </summary>
        public static implicit operator DimValue(VelocityMetrePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects any DimValue whose unit is not a velocity, then rescales to metres per second.
        /// This is the path that keeps the stored number in metres per second after DimValue
        /// arithmetic, so the operators below rely on it.
        /// </summary>
        public static explicit operator VelocityMetrePerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Velocity)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Velocity));
            // A velocity in any other unit is converted here, so only the metres-per-second number
            // survives and the original unit is dropped.
            return new VelocityMetrePerSecondValue(value.ConvertTo((DimUnitId)VelocityUnit.MetrePerSecond).Value);
        }

        public static implicit operator VelocityValue(VelocityMetrePerSecondValue value)
        {
            return new VelocityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit although it may rescale: a VelocityValue in another unit becomes its
        /// metres-per-second equivalent.
        /// </summary>
        public static implicit operator VelocityMetrePerSecondValue(VelocityValue value)
        {
            return new VelocityMetrePerSecondValue(value.ConvertTo(VelocityUnit.MetrePerSecond).Value);
        }

        public static implicit operator double(VelocityMetrePerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any bare double is read as metres per second, with no unit check.
        /// </summary>
        public static implicit operator VelocityMetrePerSecondValue(double value)
        {
            return new VelocityMetrePerSecondValue(value);
        }

        /// <summary>
        /// Both sides are already in metres per second, so equality and ordering reduce to what
        /// DimValue does with two values in the same unit.
        /// </summary>
        public static bool operator ==(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips only the number; the unit cannot change, so no DimValue round trip is
        /// needed.
        /// </summary>
        public static VelocityMetrePerSecondValue operator -(VelocityMetrePerSecondValue dv)
        {
            return new VelocityMetrePerSecondValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed by DimValue and then cast back, which converts the result to metres
        /// per second whatever unit DimValue returns.
        /// </summary>
        public static VelocityMetrePerSecondValue operator +(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (VelocityMetrePerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static VelocityMetrePerSecondValue operator -(VelocityMetrePerSecondValue left, VelocityMetrePerSecondValue right)
        {
            return (VelocityMetrePerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit: 5 m/s * 2 gives 10 m/s. Multiplying by a
        /// DimValue instead yields a DimValue, since the product is generally not a velocity.
        /// </summary>
        public static VelocityMetrePerSecondValue operator *(VelocityMetrePerSecondValue left, double right)
        {
            return new VelocityMetrePerSecondValue(left.Value * right);
        }

        public static VelocityMetrePerSecondValue operator *(double left, VelocityMetrePerSecondValue right)
        {
            return new VelocityMetrePerSecondValue(left * right.Value);
        }

        public static DimValue operator *(VelocityMetrePerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }


        /// <summary>
        /// The quotient is built as a DimValue in metres per second and passed through the checked
        /// explicit cast, so 10 m/s / 4 gives 2.5 m/s.
        /// </summary>
        public static VelocityMetrePerSecondValue operator /(VelocityMetrePerSecondValue left, double right)
        {
            return (VelocityMetrePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue so DimValue division can derive the
        /// reciprocal unit; the result is not a velocity and therefore stays DimValue.
        /// </summary>
        public static DimValue operator /(double left, VelocityMetrePerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VelocityMetrePerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion Operators

        #region Parsing

        /// <summary>
        /// The metres-per-second unit id is handed to DimValue.TryParse along with the text.
        /// </summary>
        public static bool TryParse(string s, out VelocityMetrePerSecondValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, VelocityMetrePerSecondUnit.Instance.Id, out dimValue);
            // On success, the explicit cast checks the dimension and rescales to metres per
            // second. On failure the out value is default, which is zero metres per second.
            if (retVal)
                dv = (VelocityMetrePerSecondValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        /// <summary>
        /// Same as the short overload, but the text is read with the given format provider and
        /// preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityMetrePerSecondValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, provider, preferences, VelocityMetrePerSecondUnit.Instance.Id, out dimValue);
            if (retVal)
                dv = (VelocityMetrePerSecondValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        #region	Standard IDimValue parsing

        /// <summary>
        /// Unlike TryParse, failures surface as exceptions from DimValue.Parse or from the checked
        /// cast.
        /// </summary>
        public static VelocityMetrePerSecondValue Parse(string s)
        {
            return (VelocityMetrePerSecondValue)DimValue.Parse(s, VelocityMetrePerSecondUnit.Instance.Id);
        }

        public static VelocityMetrePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VelocityMetrePerSecondValue)DimValue.Parse(s, VelocityMetrePerSecondUnit.Instance.Id, provider, preferences);
        }

        #endregion	Standard IDimValue parsing

        #endregion Parsing

        #region Initialization

        /// <summary>
        /// Chaining to this() zero-initializes the struct so the auto-property can be assigned
        /// inside the constructor.
        /// </summary>
        public VelocityMetrePerSecondValue(double value)
            : this()
        {
            this.Value = value;
        }

        /// <summary>
        /// Provider and preferences default to null and are passed to DimValue.Parse unchanged.
        /// </summary>
        public VelocityMetrePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // Parsing may return a velocity in whatever unit the text names, so the next step
            // converts it to metres per second before storing.
            var dv = DimValue.Parse(s, (DimUnitId)VelocityUnit.MetrePerSecond, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId)VelocityUnit.MetrePerSecond).Value;
        }

        #endregion Initialization

        #region Properties

        /// <summary>
        /// Settable, so a copy of the struct can be changed in place; the number is always taken as
        /// metres per second.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Computed rather than stored, so no instance can carry a different unit.
        /// </summary>
        public VelocityUnit Unit => VelocityUnit.MetrePerSecond;

        #endregion Properties
        
        #region IDimValue Reduction

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Resolved from the unit repository on each access, keyed by the fixed unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public VelocityMetrePerSecondValue Abs()
        {
            return new VelocityMetrePerSecondValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// If the metres-per-second unit is registered as standard, the value is only re-typed as a
        /// VelocityValue; otherwise DimUnitConverter converts it to metres per second.
        /// </summary>
        public VelocityValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (VelocityValue)this;
            else
                return (VelocityValue)DimUnitConverter.Convert(this, (DimUnitId)VelocityUnit.MetrePerSecond);
        }

        /// <summary>
        /// Returns a VelocityValue because the target unit need not be metres per second, which
        /// this type cannot hold.
        /// </summary>
        public VelocityValue ConvertTo(VelocityUnit unit)
        {
            return (VelocityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns the value itself, since a fixed-unit type cannot switch to another unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion IDimValue Reduction

        #region ToString

        /// <summary>
        /// Each formatting overload widens to DimValue and passes true as its last argument.
        /// VelocityValue passes false in the same position.
        /// </summary>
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

        #endregion ToString

        #region Interfaces

        #region IComparable

        /// <summary>
        /// Any IDimValue is copied into a DimValue and ordered against this value through
        /// DimValue's &lt; and &gt; operators. If neither holds, the result is 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                //	lets be a little lenient on this one and not throw an exception
                return 0;

            // Converting the other operand to DimValue lets a VelocityValue or another unit type
            // be compared with this value.
            var nv = new DimValue((IDimValue)other);
            if ((DimValue)this < nv)
                return -1;
            else if ((DimValue)this > nv)
                return 1;
            return 0;
        }

        #endregion IComparable

        #region IEquatable

        /// <summary>
        /// Equality and hashing both go through the widened DimValue, so these two stay consistent
        /// with each other and with ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        #endregion IEquatable

        #region IConvertible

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
        /// This is the only numeric IConvertible conversion supported, and it gives the raw
        /// metres-per-second number.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Besides VelocityValue, double, DimValue and IDimValue, any type registered in
            // DimUnitRepository.UnitsByType for a velocity unit is built by Activator from the
            // number converted to that unit. That type therefore needs a constructor taking a
            // double. Every other type throws NotSupportedException.
            if (conversionType == typeof(VelocityValue))
                return (VelocityValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Velocity)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            else
                throw new NotSupportedException();
        }

        #endregion IConvertible

        #endregion Interfaces

        /// <summary>
        /// Private and read only by the data-contract serializer; it carries the value under the
        /// contract name "Value" as an invariant string that includes the unit.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Reading accepts any velocity unit in the stored text, using the invariant
                // culture, and rescales it to metres per second before assigning Value.
                var dimValue = DimValue.Parse(value, Dimension.Velocity, System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)VelocityUnit.MetrePerSecond).Value;
            }
        }
    }
}
