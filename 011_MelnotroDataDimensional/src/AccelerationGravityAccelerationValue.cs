/*
 * Holds an acceleration whose unit is fixed to gravity acceleration. Only the double Value is
 * stored, and the unit comes from a constant property. Comparison, equality, hashing, formatting
 * and most arithmetic cast the struct to DimValue and hand off to it. Results come back through
 * the explicit DimValue cast, which checks the dimension and converts into this unit. Parsing goes
 * through DimValue.Parse or TryParse with this unit's id. DataContract serialization writes an
 * invariant string through SerValue and parses it again on read.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an acceleration value in gravity acceleration.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(AccelerationGravityAccelerationValueTypeConverter))]
    [DataContract(Namespace = @"http://vendor.example/ns/Data/Dimensional")]
    public struct AccelerationGravityAccelerationValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region conversion operators

        /// <summary>
        /// Pairs the stored number with the constant unit id; nearly every operator, comparison and
        /// formatting method below depends on this bridge.
        /// </summary>
        public static implicit operator DimValue(AccelerationGravityAccelerationValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: a DimValue of any other dimension is rejected before
        /// conversion.
        /// </summary>
        public static explicit operator AccelerationGravityAccelerationValue(DimValue value)
        {
            // Only Dimension.Acceleration passes; anything else throws InvalidCastException with
            // the resource message naming both units.
            if (value.DimUnit.Dimension != Dimension.Acceleration)
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Acceleration));
            // The number is converted into gravity acceleration rather than copied, so a DimValue
            // held in another acceleration unit arrives rescaled.
            return new AccelerationGravityAccelerationValue(value.ConvertTo((DimUnitId)AccelerationUnit.GravityAcceleration).Value);
        }

        public static implicit operator AccelerationValue(AccelerationGravityAccelerationValue value)
        {
            return new AccelerationValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it may rescale: an AccelerationValue in any acceleration unit is
        /// converted to gravity acceleration and only the resulting number is kept.
        /// </summary>
        public static implicit operator AccelerationGravityAccelerationValue(AccelerationValue value)
        {
            return new AccelerationGravityAccelerationValue(value.ConvertTo(AccelerationUnit.GravityAcceleration).Value);
        }

        public static implicit operator double(AccelerationGravityAccelerationValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// No conversion happens here, so the double is taken as already in this unit; 2.0 becomes
        /// a value of 2 gravity accelerations.
        /// </summary>
        public static implicit operator AccelerationGravityAccelerationValue(double value)
        {
            return new AccelerationGravityAccelerationValue(value);
        }

        #endregion

        #region operators

        /// <summary>
        /// Equality and the ordering operators below defer wholly to DimValue's operators on the
        /// converted pair, so their exact semantics live there.
        /// </summary>
        public static bool operator ==(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the raw number directly, with no DimValue round trip, since the unit
        /// cannot change.
        /// </summary>
        public static AccelerationGravityAccelerationValue operator -(AccelerationGravityAccelerationValue dv)
        {
            return new AccelerationGravityAccelerationValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed by DimValue and cast back, so the result passes the dimension check
        /// again and is converted into this unit.
        /// </summary>
        public static AccelerationGravityAccelerationValue operator +(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (AccelerationGravityAccelerationValue)((DimValue)left + (DimValue)right);
        }

        public static AccelerationGravityAccelerationValue operator -(AccelerationGravityAccelerationValue left, AccelerationGravityAccelerationValue right)
        {
            return (AccelerationGravityAccelerationValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain double multiplies the raw number; for example, 3 times 2 gives 6 in
        /// the same unit.
        /// </summary>
        public static AccelerationGravityAccelerationValue operator *(AccelerationGravityAccelerationValue left, double right)
        {
            return new AccelerationGravityAccelerationValue(left.Value * right);
        }

        public static AccelerationGravityAccelerationValue operator *(double left, AccelerationGravityAccelerationValue right)
        {
            return new AccelerationGravityAccelerationValue(left * right.Value);
        }

        /// <summary>
        /// The result stays a DimValue because its dimension depends on the right operand and need
        /// not be acceleration.
        /// </summary>
        public static DimValue operator *(AccelerationGravityAccelerationValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// left.Value / right follows double arithmetic, so a zero divisor gives infinity or NaN
        /// before the cast back into this unit.
        /// </summary>
        public static AccelerationGravityAccelerationValue operator /(AccelerationGravityAccelerationValue left, double right)
        {
            return (AccelerationGravityAccelerationValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The double is wrapped as a dimensionless DimValue so that DimValue's division decides
        /// the unit of the result, which is returned as a DimValue.
        /// </summary>
        public static DimValue operator /(double left, AccelerationGravityAccelerationValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(AccelerationGravityAccelerationValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region static methods

        /// <summary>
        /// Hands this unit's id to DimValue.TryParse and keeps the bool result as returned.
        /// </summary>
        public static bool TryParse(string s, out AccelerationGravityAccelerationValue dv)
        {
            DimValue dv_;
            var result = DimValue.TryParse(s, AccelerationGravityAccelerationUnit.Instance.Id, out dv_);
            if (result)
            {
                // The explicit cast re-applies the dimension check and converts the parsed value
                // into this unit.
                dv = (AccelerationGravityAccelerationValue)dv_;
                return result;
            }
            // On failure the out value is the default struct, whose Value is 0.
            dv = new AccelerationGravityAccelerationValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AccelerationGravityAccelerationValue dv)
        {
            DimValue dv_;
            // Same flow as the short overload, with the culture and preferences forwarded to
            // DimValue.TryParse.
            var result = DimValue.TryParse(s, provider, preferences, AccelerationGravityAccelerationUnit.Instance.Id, out dv_);
            if (result)
            {
                dv = (AccelerationGravityAccelerationValue)dv_;
                return result;
            }
            dv = new AccelerationGravityAccelerationValue();
            return result;
        }

        public static AccelerationGravityAccelerationValue Parse(string s)
        {
            // Any exception from DimValue.Parse propagates, and the explicit cast then checks the
            // dimension and converts into this unit.
            return (AccelerationGravityAccelerationValue)DimValue.Parse(s, AccelerationGravityAccelerationUnit.Instance.Id);
        }

        public static AccelerationGravityAccelerationValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AccelerationGravityAccelerationValue)DimValue.Parse(s, AccelerationGravityAccelerationUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region constructors

        public AccelerationGravityAccelerationValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with the gravity-acceleration id and then converts, so Value always ends up in
        /// this struct's unit; provider and preferences may be null.
        /// </summary>
        public AccelerationGravityAccelerationValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)AccelerationUnit.GravityAcceleration, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)AccelerationUnit.GravityAcceleration).Value;
        }

        #endregion

        #region properties

        // unit
        public AccelerationUnit Unit => AccelerationUnit.GravityAcceleration;

        // value
        public double Value { get; set; }

        /// <summary>
        /// Both IDimValue members derive from the constant Unit; DimUnit does a repository lookup
        /// on every access.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion

        #region methods

        /// <summary>
        /// Gets the absolute value of this dimensional value.
        /// </summary>
        public AccelerationGravityAccelerationValue Abs()
        {
            // Only the sign of the number changes; the unit stays fixed.
            return new AccelerationGravityAccelerationValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns value corresponding to the value of this instance in standard unit.
        /// </summary>
        /// <returns>Value corresponding to the value of this instance in standard unit.</returns>
        public AccelerationValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value is returned as is through
            // the implicit AccelerationValue conversion; otherwise it is converted to metre per
            // second squared.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (AccelerationValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)AccelerationUnit.MetrePerSecond2);
        }

        /// <summary>
        /// Returns value corresponding to the value of this instance in specified unit.
        /// </summary>
        /// <param name="unit">Unit to convert this instance to.</param>
        /// <returns>Value corresponding to the value of this instance in specified unit.</returns>
        public AccelerationValue ConvertTo(AccelerationUnit unit)
        {
            // Returns the general AccelerationValue, because the target unit may be any
            // acceleration unit and this struct can only hold gravity acceleration.
            return (AccelerationValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Asks the converter about the unit pair only; the stored number plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The converted DimValue is returned boxed as IDimValue.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored, and the value comes back unchanged in its fixed
            // unit, boxed.
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, null included, returns 0 and so ranks as equal.
        /// </summary>
        public int CompareTo(Object other)
        {
            if (!(other is IDimValue))
                return 0;

            // The other value is wrapped in a DimValue so that DimValue's operators handle any
            // unit difference; if neither less nor greater, the result is 0.
            DimValue odv = new DimValue((IDimValue)other);
            if ((DimValue)this < odv)
                return -1;
            if ((DimValue)this > odv)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and the hash both come from the same DimValue, which keeps them consistent
            // with each other; how obj is matched is decided by DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every formatting overload converts to DimValue and passes true as the final argument
            // to its formatter.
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
            // The string produced here is what SerValue writes during serialization.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        
        #endregion

        #region IConvertible members

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object tells Convert that no primitive type code applies, so Convert calls
            // the explicit members below.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Every primitive target except double and string throws NotSupportedException.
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
            // this will return locale-specific "user friendly" representation - it is allowed to use thousands separators
            // if you need invariant representation - use .NET Framework Convert class rather!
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
            //  the problem is that when implicit casting is determining which IConvertible.ToXXX
            //  to call for implicit cast, it discovers that IConvertible.ToDouble exists and that
            //  double type has implicit casting operator for DimValue type; i am not sure if 
            //  it is correct but it appears that IConvertible.ToXXX should return value to closest
            //  type - not supposed to do any conversions
            return Value;
        }

        /// <summary>
        /// Checks run in order: AccelerationValue, double, DimValue, IDimValue (which also yields a
        /// DimValue), then a repository lookup by type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AccelerationValue))
                return (AccelerationValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            IDimUnit dimUnit;
            // A type registered for an acceleration unit is built by passing the converted number
            // to its constructor, for example AccelerationMetrePerSecond2Value; the type must
            // therefore accept a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.Acceleration)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            // Reached by any type that is neither listed above nor registered with the
            // acceleration dimension.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Gets a value corresponding to 0
        /// </summary>
        public static readonly AccelerationGravityAccelerationValue Zero = new AccelerationGravityAccelerationValue(0d);

        #region serialization

        // serialize/deserialize using string format
        [DataMember(Name = "Value")]
        string SerValue
        {
            // Serialized as the invariant, as-is string from ToInvariantAsIsString rather than as
            // a bare number, so the unit travels with the value.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // The string is parsed by dimension rather than by unit id, so stored text in any
                // acceleration unit is accepted.
                var dimValue = DimValue.Parse(value, Dimension.Acceleration, CultureInfo.InvariantCulture, null);
                // The parsed value is converted into gravity acceleration before only its number
                // is stored.
                Value = dimValue.ConvertTo((DimUnitId)AccelerationUnit.GravityAcceleration).Value;
            }
        }

        #endregion
    }
}
