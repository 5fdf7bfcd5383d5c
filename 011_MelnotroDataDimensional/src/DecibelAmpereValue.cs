/*
 * Represents a decibel-ampere quantity as a number plus a DecibelAmpereUnit, both stored and both
 * settable. Comparison, equality, addition, subtraction, unit conversion and formatting all
 * convert the struct to DimValue and let DimValue or DimUnitConverter do the work. Results come
 * back through the explicit DimValue cast, which rejects other dimensions but keeps the unit
 * DimValue carried rather than converting it. Parsing and the data-contract setter likewise keep
 * the unit found in the input, so the stored unit reflects its source instead of a fixed unit.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;

    [Serializable, DataContract(Namespace = DimValue.DataContractNamespace)]
    [TypeConverter(typeof(DecibelAmpereValueTypeConverter))]
    public struct DecibelAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        // values
        public static readonly DecibelAmpereValue Zero = new DecibelAmpereValue(0, DecibelAmpereUnit.DecibelAmpere);

        // operators
        public static implicit operator DimValue(DecibelAmpereValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for another dimension. Otherwise it copies the number and
        /// casts the UnitId back to DecibelAmpereUnit without converting, so the DimValue's unit is
        /// preserved.
        /// </summary>
        public static explicit operator DecibelAmpereValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DecibelAmpere)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelAmpere));

            return new DecibelAmpereValue(value.Value, (DecibelAmpereUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality and ordering defer to DimValue, so any handling of differing units between left
        /// and right is DimValue's.
        /// </summary>
        public static bool operator ==(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation and scalar multiplication keep the operand's unit and work on Value directly;
        /// e.g. Value 5 times 2 gives Value 10 in the same unit.
        /// </summary>
        public static DecibelAmpereValue operator -(DecibelAmpereValue dv)
        {
            return new DecibelAmpereValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// The sum is whatever DimValue produces, cast back through the checked explicit operator.
        /// Its unit is the one DimValue returns.
        /// </summary>
        public static DecibelAmpereValue operator +(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DecibelAmpereValue)((DimValue)left + (DimValue)right);
        }

        public static DecibelAmpereValue operator -(DecibelAmpereValue left, DecibelAmpereValue right)
        {
            return (DecibelAmpereValue)((DimValue)left - (DimValue)right);
        }

        public static DecibelAmpereValue operator *(DecibelAmpereValue left, double right)
        {
            return new DecibelAmpereValue(left.Value * right, left.Unit);
        }

        public static DecibelAmpereValue operator *(double left, DecibelAmpereValue right)
        {
            return new DecibelAmpereValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue may change the dimension, so no cast back is
        /// attempted.
        /// </summary>
        public static DimValue operator *(DecibelAmpereValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Keeps left's unit but, unlike multiplication, builds a DimValue and passes it through
        /// the explicit cast; Value 9 divided by 3 gives Value 3 in the same unit.
        /// </summary>
        public static DecibelAmpereValue operator /(DecibelAmpereValue left, double right)
        {
            return (DecibelAmpereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The scalar becomes a dimensionless general DimValue, DimValue performs the division, and
        /// the result stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, DecibelAmpereValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DecibelAmpereValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        // static methods
        public static bool TryParse(string s, out DecibelAmpereValue dv)
        {
            // Parses against the whole dimension, and the explicit cast keeps whatever unit
            // DimValue.TryParse reports. On failure dv is default, with Value 0 and the enum's
            // default unit.
            DimValue dimVal;
            var parsedOk = DimValue.TryParse(s, Dimension.DecibelAmpere, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                dv = default(DecibelAmpereValue);
                return parsedOk;
            }
        }

        /// <summary>
        /// Passes the given unit's id to DimValue.TryParse in place of the dimension; how that id
        /// shapes parsing is decided by DimValue.
        /// </summary>
        public static bool TryParse(string s, DecibelAmpereUnit unit, out DecibelAmpereValue dv)
        {
            DimValue dimVal;
            var parsedOk = DimValue.TryParse(s, (DimUnitId)unit, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                dv = default(DecibelAmpereValue);
                return parsedOk;
            }
        }

        /// <summary>
        /// Dimension-based parse, with the format provider and preferences forwarded to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DecibelAmpereValue dv)
        {
            DimValue dimVal;
            var parsedOk = DimValue.TryParse(s, provider, preferences, Dimension.DecibelAmpere, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                dv = default(DecibelAmpereValue);
                return parsedOk;
            }
        }

        /// <summary>
        /// Unit-based counterpart of the overload above, forwarding provider and preferences as
        /// well.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DecibelAmpereUnit unit, out DecibelAmpereValue dv)
        {
            DimValue dimVal;
            var parsedOk = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                dv = default(DecibelAmpereValue);
                return parsedOk;
            }
        }

        /// <summary>
        /// The Parse overloads mirror TryParse but let failures from DimValue.Parse or the explicit
        /// cast reach the caller.
        /// </summary>
        public static DecibelAmpereValue Parse(string s)
        {
            return (DecibelAmpereValue)DimValue.Parse(s, Dimension.DecibelAmpere);
        }

        public static DecibelAmpereValue Parse(string s, DecibelAmpereUnit unit)
        {
            return (DecibelAmpereValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static DecibelAmpereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DecibelAmpereValue)DimValue.Parse(s, Dimension.DecibelAmpere, provider, preferences);
        }

        public static DecibelAmpereValue Parse(string s, DecibelAmpereUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DecibelAmpereValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        // instance methods
        public DecibelAmpereValue(double value, DecibelAmpereUnit unit) : this()
        {
            Value = value;
            Unit = unit;
        }

        public DecibelAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            // Keeps the number and unit exactly as parsed, without converting to decibel ampere.
            var dv = DimValue.Parse(s, Dimension.DecibelAmpere, provider, preferences);
            Value = dv.Value;
            Unit = (DecibelAmpereUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Value and Unit are set independently. Setting Unit alone pairs the same number with a
        /// new unit instead of converting it.
        /// </summary>
        public double Value { get; set; }

        public DecibelAmpereUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Resolved from DimUnitRepository by unit id on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DecibelAmpereValue Abs()
        {
            return new DecibelAmpereValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns this unchanged when the repository marks the current unit as standard; otherwise
        /// converts to decibel ampere through DimUnitConverter.
        /// </summary>
        public DecibelAmpereValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;

            return (DecibelAmpereValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DecibelAmpereUnit.DecibelAmpere);
        }

        /// <summary>
        /// The result holds the unit DimUnitConverter returns, since the explicit cast keeps that
        /// unit and does not convert.
        /// </summary>
        public DecibelAmpereValue ConvertTo(DecibelAmpereUnit unit)
        {
            return (DecibelAmpereValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// May target any unit id and returns an untyped DimValue.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Unlike the fixed-unit type, which returns itself, this delegates to DimUnitConverter, so
        /// the choice of unit is DimUnitConverter's.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        /// <summary>
        /// Non-IDimValue arguments, null included, compare as 0. Otherwise the result is -1, 1 or 0
        /// from DimValue's &lt; and &gt; operators.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;

            var dim = new DimValue((IDimValue)other);
            return ((DimValue)this) < dim ? -1 : ((DimValue)this) > dim ? 1 : 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to DimValue, which keeps them consistent with each
        /// other.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// This overload and the (format, provider) overload call DimValue without the boolean
        /// argument, while the other overloads pass false.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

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

        /// <summary>
        /// Reports Object. Of the conversions, only ToString and ToType can return a value; the
        /// rest throw NotSupportedException.
        /// </summary>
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
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks, in order, this type, double, DimValue and IDimValue; the last two are answered
        /// with a DimValue. Next comes any type in DimUnitRepository.UnitsByType whose unit has
        /// this dimension. That case converts to the registered unit and builds the target from the
        /// resulting double via Activator.CreateInstance. Other types throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DecibelAmpereValue))
                return this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.DecibelAmpere)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialized under the name Value as the invariant string from ToInvariantAsIsString. The
        /// setter parses it with the invariant culture against the decibel-ampere dimension. It
        /// then stores the parsed unit and number as they are, without conversion.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var dim = DimValue.Parse(value, Dimension.DecibelAmpere, CultureInfo.InvariantCulture);
                Unit = (DecibelAmpereUnit)dim.DimUnitId.UnitId;
                Value = dim.Value;
            }
        }
    }
}
