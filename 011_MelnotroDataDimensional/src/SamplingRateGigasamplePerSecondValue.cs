/*
 * Represents a sampling-rate quantity as a single double that is always read in gigasamples per
 * second, since Unit is fixed and no unit is stored. Comparison, equality, hashing, formatting,
 * addition and subtraction go through the implicit conversion to DimValue, which pairs the number
 * with the unit id and does the real work. The explicit conversion back checks the dimension and
 * rescales into gigasamples. Unit changes go through DimUnitConverter and unit metadata comes from
 * DimUnitRepository. Parse, TryParse, the string constructor and the serialized Value member all
 * build a DimValue first and then convert it, so a parsed value in another sampling-rate unit is
 * stored rescaled.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// This struct handles gigasample per second.
    /// </summary>
    [DataContractAttribute(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(SamplingRateGigasamplePerSecondValueTypeConverter))]
    public struct SamplingRateGigasamplePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value of gigasample per second.
        /// </summary>
        public static readonly SamplingRateGigasamplePerSecondValue Zero = new SamplingRateGigasamplePerSecondValue(0);

#region IDimValue Properties

        /// <summary>
        /// Gets or sets the value component.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public SamplingRateUnit Unit { get { return SamplingRateUnit.GigasamplePerSecond; } }

#endregion // IDimValue Properties

#region IDimValue Implementation

        /// <summary>
        /// The unit id is the SamplingRateUnit enum value cast straight to DimUnitId. DimUnit, the
        /// DimValue conversion and the converter calls below all rely on this same cast.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Looks the unit object up in DimUnitRepository.Units on every access. ToStandardUnit
        /// reads its IsStandard flag through this property.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

#endregion // IDimValue Implementation

#region Public Methods

        /// <summary>
        /// Returns a value that is the absolute value of this value.
        /// </summary>
        public SamplingRateGigasamplePerSecondValue Abs()
        {
            // Math.Abs yields a plain double, which the implicit double conversion turns back into
            // this type. For example, a Value of -2.5 returns 2.5 gigasamples per second.
            return Math.Abs(Value);
        }

        /// <summary>
        /// Converts this value to the standard unit for this dimension.
        /// </summary>
        public SamplingRateValue ToStandardUnit()
        {
            // When the repository marks this unit as standard, the value is rewrapped as a
            // SamplingRateValue with no rescaling. Otherwise DimUnitConverter converts it to
            // SamplePerSecond and the result is cast to SamplingRateValue.
            return ((IDimValue)this).DimUnit.IsStandard ? (SamplingRateValue)this : (SamplingRateValue)DimUnitConverter.Convert(this, (DimUnitId)SamplingRateUnit.SamplePerSecond);
        }

        /// <summary>
        /// Converts this value to a different unit.
        /// </summary>
        public SamplingRateValue ConvertTo(SamplingRateUnit unit)
        {
            // The target unit is cast to DimUnitId for the converter, and the IDimValue it returns
            // is cast to SamplingRateValue.
            return (SamplingRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks DimUnitConverter whether a conversion from this fixed unit to the given id
        /// exists; the number plays no part.
        /// </summary>
        public bool CanConvertTo(Melnotro.Data.Dimensional.DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Boxes this value for the converter and returns whatever IDimValue it produces for the
        /// requested unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(Melnotro.Data.Dimensional.DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and returns this value boxed, so the unit never changes here.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(Melnotro.Data.Dimensional.UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, null included, compares as equal and gives 0.
        /// Otherwise both sides are compared as DimValue, so a value in another sampling-rate unit
        /// is ordered by the DimValue operators rather than by raw numbers.
        /// </summary>
        public int CompareTo(object other)
        {
            IDimValue dv = other as IDimValue;
            if (dv == null)
                return 0;
            DimValue val = new DimValue(dv);
            if ((DimValue)this < val)
                return -1;
            if ((DimValue)this > val)
                return 1;
            return 0;
        }

        /// <summary>
        /// obj is passed unchanged to DimValue.Equals, so whether another struct or a DimValue
        /// counts as a match is decided there.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hashes the same DimValue form that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Formatting is done entirely by DimValue, and every overload below passes the same
            // true flag.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// preferences defaults to null. IConvertible.ToString forwards to this overload.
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

        /// <summary>
        /// Supplies the serialized text of the Value data member, which SerValue's setter reads
        /// back with invariant culture.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

#endregion // Public Methods

#region Operators

        /// <summary>
        /// Pairs the number with this type's fixed unit id. Most operators and formatting methods
        /// in this struct depend on this conversion.
        /// </summary>
        public static implicit operator DimValue(SamplingRateGigasamplePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException with the IncompatibleUnits resource message when the
        /// DimValue belongs to another dimension. Otherwise its number is converted into
        /// gigasamples per second before it is wrapped.
        /// </summary>
        public static explicit operator SamplingRateGigasamplePerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.SamplingRate)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.SamplingRate));
            return new SamplingRateGigasamplePerSecondValue(value.ConvertTo((DimUnitId)SamplingRateUnit.GigasamplePerSecond).Value);
        }

        public static implicit operator SamplingRateValue(SamplingRateGigasamplePerSecondValue value)
        {
            // Keeps the number and the unit as they are, with no rescaling.
            return new SamplingRateValue(value.Value, value.Unit);
        }

        public static implicit operator SamplingRateGigasamplePerSecondValue(SamplingRateValue value)
        {
            // Rescales whatever sampling-rate unit the source holds into gigasamples per second
            // before wrapping it.
            return new SamplingRateGigasamplePerSecondValue(value.ConvertTo(SamplingRateUnit.GigasamplePerSecond).Value);
        }

        public static implicit operator double(SamplingRateGigasamplePerSecondValue value)
        {
            // Drops the unit and yields the raw gigasample count.
            return value.Value;
        }

        public static implicit operator SamplingRateGigasamplePerSecondValue(double value)
        {
            // A bare number is taken to be in gigasamples per second, so assigning 2.0 gives 2
            // gigasamples per second. Abs relies on this conversion.
            return new SamplingRateGigasamplePerSecondValue(value);
        }

        public static bool operator ==(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            // Equality and ordering compare the DimValue forms of both operands, which here always
            // carry the same unit.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SamplingRateGigasamplePerSecondValue operator -(SamplingRateGigasamplePerSecondValue dv)
        {
            // Negation flips the sign of the number directly, without a DimValue round trip.
            return new SamplingRateGigasamplePerSecondValue(-dv.Value);
        }

        public static SamplingRateGigasamplePerSecondValue operator +(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            // Addition and subtraction run in DimValue. The result then passes through the
            // explicit cast, which checks the dimension and converts back to gigasamples per
            // second.
            return (SamplingRateGigasamplePerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static SamplingRateGigasamplePerSecondValue operator -(SamplingRateGigasamplePerSecondValue left, SamplingRateGigasamplePerSecondValue right)
        {
            return (SamplingRateGigasamplePerSecondValue)((DimValue)left - (DimValue)right);
        }

        public static SamplingRateGigasamplePerSecondValue operator *(SamplingRateGigasamplePerSecondValue left, double right)
        {
            // Scaling by a plain factor multiplies the number in place. For example, 1.5 times 4
            // gives 6 gigasamples per second.
            return new SamplingRateGigasamplePerSecondValue(left.Value * right);
        }

        public static SamplingRateGigasamplePerSecondValue operator *(double left, SamplingRateGigasamplePerSecondValue right)
        {
            return new SamplingRateGigasamplePerSecondValue(left * right.Value);
        }

        public static DimValue operator *(SamplingRateGigasamplePerSecondValue left, DimValue right)
        {
            // A product with an arbitrary DimValue can have another dimension, so it is returned
            // as a DimValue.
            return (DimValue)left * right;
        }

        public static SamplingRateGigasamplePerSecondValue operator /(SamplingRateGigasamplePerSecondValue left, double right)
        {
            // Division by a double builds a DimValue in this unit and goes back through the
            // explicit cast. For example, 6 divided by 4 gives 1.5 gigasamples per second.
            return (SamplingRateGigasamplePerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SamplingRateGigasamplePerSecondValue right)
        {
            // The number becomes a dimensionless DimValue and is divided by this rate. The result
            // keeps whatever unit DimValue division gives it and stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SamplingRateGigasamplePerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

#endregion // Operators

#region Static Methods

        /// <summary>
        /// DimValue.TryParse receives this unit's id along with the text. On success the result is
        /// cast, which rescales it to gigasamples per second. On failure dv is the default value,
        /// whose Value is 0.
        /// </summary>
        public static bool TryParse(string s, out SamplingRateGigasamplePerSecondValue dv)
        {
            DimValue val;
            if (DimValue.TryParse(s, SamplingRateGigasamplePerSecondUnit.Instance.Id, out val)) {
                dv = (SamplingRateGigasamplePerSecondValue)val;
                return true;
            }
            dv = default(SamplingRateGigasamplePerSecondValue);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SamplingRateGigasamplePerSecondValue dv)
        {
            DimValue val;
            if (DimValue.TryParse(s, provider, preferences, SamplingRateGigasamplePerSecondUnit.Instance.Id, out val))
            {
                dv = (SamplingRateGigasamplePerSecondValue)val;
                return true;
            }
            dv = default(SamplingRateGigasamplePerSecondValue);
            return false;
        }

        /// <summary>
        /// A parsed value of another dimension makes the explicit cast throw InvalidCastException.
        /// </summary>
        public static SamplingRateGigasamplePerSecondValue Parse(string s)
        {
            return (SamplingRateGigasamplePerSecondValue)DimValue.Parse(s, SamplingRateGigasamplePerSecondUnit.Instance.Id);
        }

        public static SamplingRateGigasamplePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (SamplingRateGigasamplePerSecondValue)DimValue.Parse(s, SamplingRateGigasamplePerSecondUnit.Instance.Id, provider, preferences);
        }

#endregion // Static Methods

        /// <summary>
        /// Stores the number as gigasamples per second without any check, so NaN and infinities are
        /// kept as given.
        /// </summary>
        public SamplingRateGigasamplePerSecondValue(double value)
        {
            this.Value = value;
        }

        public SamplingRateGigasamplePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The unit id is handed to DimValue.Parse, and the result is converted again so that a
            // parsed value in another unit is stored rescaled to gigasamples per second.
            DimValue dimv = DimValue.Parse(s, (DimUnitId)SamplingRateUnit.GigasamplePerSecond, provider, preferences);
            this.Value = dimv.ConvertTo((DimUnitId)SamplingRateUnit.GigasamplePerSecond).Value;
        }

#region IConvertible Members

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
            // Forwards to ToString(provider, preferences) with preferences left null.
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
            // Returns the raw number in gigasamples per second, with no unit conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The fixed type checks come first, and a request for IDimValue is answered with a
            // DimValue.
            if (conversionType == typeof(SamplingRateValue))
                return (SamplingRateValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // For any other type, the repository maps the type to a unit. If that unit is a
            // sampling-rate unit, the value is converted to it and the type is constructed by
            // reflection with the converted number as its single argument. Unknown types, and
            // units of other dimensions, end in NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if (unit.Dimension == Dimension.SamplingRate)
                    return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
            }
            throw new NotSupportedException();
        }

#endregion // IConvertible Members

#region Serialization

        /// <summary>
        /// Data contract serialization writes the text from ToInvariantAsIsString under the member
        /// name Value, in place of the raw double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing against the SamplingRate dimension with invariant culture accepts any
                // sampling-rate unit. The result is converted to gigasamples per second before it
                // is stored.
                DimValue dimv = DimValue.Parse(value, Dimension.SamplingRate, (IFormatProvider)CultureInfo.InvariantCulture, (IDimPreferences)null);
                Value = dimv.ConvertTo((DimUnitId)SamplingRateUnit.GigasamplePerSecond).Value;
            }
        }

#endregion // Serialization
    }
}
