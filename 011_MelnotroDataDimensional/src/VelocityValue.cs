/*
 * Represents a velocity as a number paired with its own velocity unit; unlike the
 * metres-per-second type, it keeps whatever unit it was built, parsed or deserialized with.
 * Arithmetic, comparison, equality and formatting widen to DimValue and defer to it. Results come
 * back through a checked explicit cast that rejects non-velocity units but keeps the unit DimValue
 * produced. Conversion to a chosen unit, to the standard unit or to an automatically selected unit
 * is delegated to DimUnitConverter.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using TypeConverters;

    /// <summary>
    /// Serialization goes through the private SerValue string, which stores the unit alongside the
    /// number.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VelocityValueTypeConverter))]
    public struct VelocityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero in metres per second. It is built explicitly because the unit in
        /// default(VelocityValue) is whatever member the enum's zero value is.
        /// </summary>
        public static readonly VelocityValue Zero = new VelocityValue(0, VelocityUnit.MetrePerSecond);

        #region Operators

        /// <summary>
        /// The velocity unit enum is cast straight to a DimUnitId, so every velocity unit maps to a
        /// dimensional unit id without lookup.
        /// </summary>
        public static implicit operator DimValue(VelocityValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Only the dimension is checked; the value is not rescaled, and its unit id is narrowed
        /// back to VelocityUnit, so the DimValue's own unit is preserved.
        /// </summary>
        public static explicit operator VelocityValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Velocity)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Velocity));
            // For example, a DimValue of 12 in some velocity unit becomes VelocityValue(12, that
            // unit).
            return new VelocityValue(value.Value, (VelocityUnit)value.DimUnitId.UnitId);
        }

        public static bool operator ==(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VelocityValue left, VelocityValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation and scaling by a double keep the operand's unit: VelocityValue(4, u) * 2.5
        /// gives VelocityValue(10, u).
        /// </summary>
        public static VelocityValue operator -(VelocityValue dv)
        {
            return new VelocityValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Mixed units are handled by DimValue; the result keeps whichever unit DimValue's addition
        /// returns, because the cast back does not convert.
        /// </summary>
        public static VelocityValue operator +(VelocityValue left, VelocityValue right)
        {
            return (VelocityValue)((DimValue)left + (DimValue)right);
        }

        public static VelocityValue operator -(VelocityValue left, VelocityValue right)
        {
            return (VelocityValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// The double is a pure factor; multiplying by a DimValue instead yields a DimValue, since
        /// the product need not be a velocity.
        /// </summary>
        public static VelocityValue operator *(VelocityValue left, double right)
        {
            return new VelocityValue(left.Value * right, left.Unit);
        }

        public static VelocityValue operator *(double left, VelocityValue right)
        {
            return new VelocityValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(VelocityValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient goes through the checked explicit cast but keeps the left operand's unit:
        /// VelocityValue(9, u) / 3 gives VelocityValue(3, u).
        /// </summary>
        public static VelocityValue operator /(VelocityValue left, double right)
        {
            return (VelocityValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is treated as dimensionless so that DimValue division forms the reciprocal
        /// unit, which is not a velocity.
        /// </summary>
        public static DimValue operator /(double left, VelocityValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VelocityValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion Operators

        #region Parsing

        /// <summary>
        /// Parses against the velocity dimension, so the text chooses the unit. On failure the out
        /// value is default.
        /// </summary>
        public static bool TryParse(string s, out VelocityValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, Dimension.Velocity, out dimValue);
            if (retVal)
                dv = (VelocityValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        /// <summary>
        /// Passes the given unit id to DimValue.TryParse in place of the velocity dimension. The
        /// cast on success keeps whatever unit the parsed DimValue carries.
        /// </summary>
        public static bool TryParse(string s, VelocityUnit unit, out VelocityValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
            if (retVal)
                dv = (VelocityValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        /// <summary>
        /// The two provider-aware overloads mirror the short ones, with the text read through the
        /// given format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, provider, preferences, Dimension.Velocity, out dimValue);
            if (retVal)
                dv = (VelocityValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, VelocityUnit unit, out VelocityValue dv)
        {
            DimValue dimValue;
            var retVal = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimValue);
            if (retVal)
                dv = (VelocityValue)dimValue;
            else
                dv = default;
            return retVal;
        }

        #region	Standard IDimValue parsing

        /// <summary>
        /// Throwing counterparts of TryParse. Overloads without a unit parse against the velocity
        /// dimension; those with a unit pass that unit id on.
        /// </summary>
        public static VelocityValue Parse(string s)
        {
            return (VelocityValue)DimValue.Parse(s, Dimension.Velocity);
        }

        public static VelocityValue Parse(string s, VelocityUnit unit)
        {
            return (VelocityValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static VelocityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VelocityValue)DimValue.Parse(s, Dimension.Velocity, provider, preferences);
        }

        public static VelocityValue Parse(string s, VelocityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VelocityValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion	Standard IDimValue parsing

        #endregion Parsing

        #region Initialization

        /// <summary>
        /// Chaining to this() zero-initializes the struct so both auto-properties can be assigned
        /// inside the constructor.
        /// </summary>
        public VelocityValue(double value, VelocityUnit unit)
            : this()
        {
            this.Value = value;
            this.Unit = unit;
        }

        /// <summary>
        /// The unit comes from the text, and the number is stored as parsed, with no conversion.
        /// </summary>
        public VelocityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, Dimension.Velocity, provider, preferences);
            this.Value = dv.Value;
            // The parse is restricted to the velocity dimension, so narrowing the unit id back to
            // the enum stays within velocity units.
            this.Unit = (VelocityUnit)dv.DimUnitId.UnitId;
        }

        #endregion Initialization

        #region Properties

        /// <summary>
        /// Read together with Unit: the same number means a different speed under a different unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Settable independently of Value. Changing it relabels the number without converting it.
        /// </summary>
        public VelocityUnit Unit { get; set; }

        #endregion Properties

        #region IDimValue Reduction

        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

        /// <summary>
        /// Resolved from the unit repository on each access, keyed by the current unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

        public VelocityValue Abs()
        {
            return new VelocityValue(Math.Abs(this.Value), this.Unit);
        }

        /// <summary>
        /// If the current unit is registered as standard, the value is returned unchanged;
        /// otherwise it is converted to metres per second.
        /// </summary>
        public VelocityValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            else
                return (VelocityValue)DimUnitConverter.Convert(this, (DimUnitId)VelocityUnit.MetrePerSecond);
        }

        /// <summary>
        /// The conversion result comes back as IDimValue and is cast to VelocityValue, so the
        /// target must be a velocity unit.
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
        /// DimUnitConverter picks a unit for the preferred system; the result is returned as an
        /// IDimValue.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        #endregion IDimValue Reduction

        #region ToString

        /// <summary>
        /// Formatting is delegated to DimValue, which receives the current unit and, in most
        /// overloads, a false flag.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion ToString

        #region Interfaces

        #region IComparable

        /// <summary>
        /// Other IDimValue operands are copied into a DimValue so values in different units can be
        /// ordered. The result is 0 when neither &lt; nor &gt; holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                //	lets be a little lenient on this one and not throw an exception
                return 0;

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
        /// Equality and hashing both use the widened DimValue, so they agree with each other and
        /// with the == operator.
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
            return ((DimValue)this).ToString();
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

        /// <summary>
        /// Delegates to the provider-aware ToString with no preferences.
        /// </summary>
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A VelocityValue is returned as is. DimValue and IDimValue both receive a boxed DimValue.
        /// A type registered for a velocity unit is constructed by Activator from the number
        /// converted to that unit.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VelocityValue))
                return this;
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
        /// Private and used only by the data-contract serializer, under the contract name "Value".
        /// The unit travels inside the string, so a value written in one unit is read back in that
        /// same unit.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Parsing uses the invariant culture and no preferences, so the result does not
                // depend on the current thread's culture.
                var dimValue = DimValue.Parse(value, Dimension.Velocity, System.Globalization.CultureInfo.InvariantCulture, null);
                // The unit is restored before the number, and neither is rescaled, so both match
                // the text exactly as written.
                Unit = (VelocityUnit)dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }
    }
}
