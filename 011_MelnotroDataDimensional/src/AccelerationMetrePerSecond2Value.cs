/*
 * Holds an acceleration fixed to metre per second squared as a single double; the unit comes from
 * a constant property. Operators, comparison, equality, hashing and formatting convert to DimValue
 * and delegate to it. Results that must stay in this type return through the explicit DimValue
 * cast, which checks the dimension and converts into this unit. Parsing, the string constructor
 * and DataContract deserialization each parse text and then convert it into this unit.
 * Serialization writes the invariant string form.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an acceleration value in metre per square second (metre per second squared).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(AccelerationMetrePerSecond2ValueTypeConverter))]
    [DataContract(Namespace = @"http://vendor.example/ns/Data/Dimensional")]
    public struct AccelerationMetrePerSecond2Value : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region conversion operators

        /// <summary>
        /// Joins the stored number with the constant unit id; this is the path almost every member
        /// below uses to reach DimValue.
        /// </summary>
        public static implicit operator DimValue(AccelerationMetrePerSecond2Value value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can throw: only DimValue instances of the acceleration dimension are
        /// accepted.
        /// </summary>
        public static explicit operator AccelerationMetrePerSecond2Value(DimValue value)
        {
            // Values of any other dimension raise InvalidCastException, with the message built
            // from the resource format.
            if (value.DimUnit.Dimension != Dimension.Acceleration)
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Acceleration));
            // Conversion rescales values held in other acceleration units before the number is
            // stored.
            return new AccelerationMetrePerSecond2Value(value.ConvertTo((DimUnitId)AccelerationUnit.MetrePerSecond2).Value);
        }

        public static implicit operator AccelerationValue(AccelerationMetrePerSecond2Value value)
        {
            return new AccelerationValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit despite the possible rescale: the AccelerationValue's own unit is converted
        /// away and only the number in metre per second squared is kept.
        /// </summary>
        public static implicit operator AccelerationMetrePerSecond2Value(AccelerationValue value)
        {
            return new AccelerationMetrePerSecond2Value(value.ConvertTo(AccelerationUnit.MetrePerSecond2).Value);
        }

        public static implicit operator double(AccelerationMetrePerSecond2Value value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is assumed to be in metre per second squared already; 9.5 becomes 9.5 in this
        /// unit with no conversion.
        /// </summary>
        public static implicit operator AccelerationMetrePerSecond2Value(double value)
        {
            return new AccelerationMetrePerSecond2Value(value);
        }

        #endregion

        #region operators

        /// <summary>
        /// Equality and the ordering operators below rely on DimValue's operators for their exact
        /// behaviour.
        /// </summary>
        public static bool operator ==(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the raw number, since the unit cannot change.
        /// </summary>
        public static AccelerationMetrePerSecond2Value operator -(AccelerationMetrePerSecond2Value dv)
        {
            return new AccelerationMetrePerSecond2Value(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction go through DimValue and the checked cast back, so the result is
        /// re-validated and held in this unit.
        /// </summary>
        public static AccelerationMetrePerSecond2Value operator +(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (AccelerationMetrePerSecond2Value)((DimValue)left + (DimValue)right);
        }

        public static AccelerationMetrePerSecond2Value operator -(AccelerationMetrePerSecond2Value left, AccelerationMetrePerSecond2Value right)
        {
            return (AccelerationMetrePerSecond2Value)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scales the raw number; for example, 4 times 0.5 gives 2 in metre per second squared.
        /// </summary>
        public static AccelerationMetrePerSecond2Value operator *(AccelerationMetrePerSecond2Value left, double right)
        {
            return new AccelerationMetrePerSecond2Value(left.Value * right);
        }

        public static AccelerationMetrePerSecond2Value operator *(double left, AccelerationMetrePerSecond2Value right)
        {
            return new AccelerationMetrePerSecond2Value(left * right.Value);
        }

        /// <summary>
        /// The product is left as a DimValue because its dimension depends on what the right
        /// operand carries.
        /// </summary>
        public static DimValue operator *(AccelerationMetrePerSecond2Value left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static AccelerationMetrePerSecond2Value operator /(AccelerationMetrePerSecond2Value left, double right)
        {
            // Division uses double semantics, so a divisor of 0 yields infinity or NaN before the
            // cast back.
            return (AccelerationMetrePerSecond2Value)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, AccelerationMetrePerSecond2Value right)
        {
            // The left number becomes a dimensionless DimValue so that DimValue's division settles
            // the resulting unit, which is why a DimValue is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(AccelerationMetrePerSecond2Value left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region static methods

        /// <summary>
        /// Passes this unit's id into DimValue.TryParse; the returned bool is forwarded unchanged.
        /// </summary>
        public static bool TryParse(string s, out AccelerationMetrePerSecond2Value dv)
        {
            DimValue dv_;
            var result = DimValue.TryParse(s, AccelerationMetrePerSecond2Unit.Instance.Id, out dv_);
            if (result)
            {
                // The cast back re-checks the dimension and converts the parsed value into metre
                // per second squared.
                dv = (AccelerationMetrePerSecond2Value)dv_;
                return result;
            }
            // A failed parse leaves the out value at default, with Value 0.
            dv = new AccelerationMetrePerSecond2Value();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AccelerationMetrePerSecond2Value dv)
        {
            DimValue dv_;
            // Same flow as the short overload, with the culture and preferences forwarded to
            // DimValue.TryParse.
            var result = DimValue.TryParse(s, provider, preferences, AccelerationMetrePerSecond2Unit.Instance.Id, out dv_);
            if (result)
            {
                dv = (AccelerationMetrePerSecond2Value)dv_;
                return result;
            }
            dv = new AccelerationMetrePerSecond2Value();
            return result;
        }

        public static AccelerationMetrePerSecond2Value Parse(string s)
        {
            // Parse exceptions propagate; the explicit cast then validates the dimension and
            // converts.
            return (AccelerationMetrePerSecond2Value)DimValue.Parse(s, AccelerationMetrePerSecond2Unit.Instance.Id);
        }

        public static AccelerationMetrePerSecond2Value Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AccelerationMetrePerSecond2Value)DimValue.Parse(s, AccelerationMetrePerSecond2Unit.Instance.Id, provider, preferences);
        }

        #endregion

        #region constructors

        public AccelerationMetrePerSecond2Value(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with this unit's id and converts afterwards, so Value ends in metre per second
        /// squared whatever unit the text named.
        /// </summary>
        public AccelerationMetrePerSecond2Value(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)AccelerationUnit.MetrePerSecond2, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)AccelerationUnit.MetrePerSecond2).Value;
        }

        #endregion

        #region properties

        // unit
        public AccelerationUnit Unit => AccelerationUnit.MetrePerSecond2;

        // value
        public double Value { get; set; }

        /// <summary>
        /// Both IDimValue members are derived from the constant Unit; DimUnit queries the
        /// repository on each access.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion

        #region methods

        /// <summary>
        /// Gets the absolute value of this dimensional value.
        /// </summary>
        public AccelerationMetrePerSecond2Value Abs()
        {
            // Abs changes only the sign of the stored number.
            return new AccelerationMetrePerSecond2Value(Math.Abs(Value));
        }

        /// <summary>
        /// Returns value corresponding to the value of this instance in standard unit.
        /// </summary>
        /// <returns>Value corresponding to the value of this instance in standard unit.</returns>
        public AccelerationValue ToStandardUnit()
        {
            // Returns the value unchanged through the implicit AccelerationValue conversion when
            // the repository marks the unit as standard; otherwise it converts to metre per second
            // squared, which is this struct's own unit.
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
            // Returns the general AccelerationValue, since the requested unit may differ from this
            // struct's fixed one.
            return (AccelerationValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on the unit pair, never on the stored number.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// preferredSystem is ignored, so the same value comes back boxed in its fixed unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, null included, yields 0, the same result as equal values.
        /// </summary>
        public int CompareTo(Object other)
        {
            if (!(other is IDimValue))
                return 0;

            // Wrapping the other value in DimValue lets DimValue's operators handle any difference
            // in units; 0 results when neither comparison holds.
            DimValue odv = new DimValue((IDimValue)other);
            if ((DimValue)this < odv)
                return -1;
            if ((DimValue)this > odv)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both come from the same DimValue conversion, which keeps them
            // consistent; matching against obj is DimValue's decision.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // All formatting overloads convert to DimValue and pass true as the trailing argument.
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
            // This string is the serialized form written by SerValue.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        
        #endregion

        #region IConvertible members

        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting TypeCode.Object routes Convert to the explicit members below instead of a
            // primitive path.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only double and string conversions are supported; every other primitive target
            // throws NotSupportedException.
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
        /// Checks run in order: AccelerationValue, double, DimValue, IDimValue (also answered with
        /// a DimValue), then lookup of a unit registered for the requested type.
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
            // For a registered acceleration type, the number converted to that unit is passed to
            // the type's constructor, which must accept one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.Acceleration)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            // Any other requested type is rejected with NotSupportedException.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Gets a value corresponding to 0
        /// </summary>
        public static readonly AccelerationMetrePerSecond2Value Zero = new AccelerationMetrePerSecond2Value(0d);

        #region serialization

        // serialize/deserialize using string format
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The data member is the invariant, as-is string, so the unit is stored alongside the
            // number.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing by dimension accepts text in any acceleration unit; the culture is
                // always invariant.
                var dimValue = DimValue.Parse(value, Dimension.Acceleration, CultureInfo.InvariantCulture, null);
                // The parsed value is converted to metre per second squared before its number is
                // stored.
                Value = dimValue.ConvertTo((DimUnitId)AccelerationUnit.MetrePerSecond2).Value;
            }
        }

        #endregion
    }
}
