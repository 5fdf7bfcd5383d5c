/*
 * Wraps a double as a dimensionless quantity whose unit is fixed to DimensionlessUnit.General, so
 * only Value is stored and Unit is a constant. Comparison, equality, hashing, formatting, addition
 * and subtraction convert the struct implicitly to DimValue and do the work there. Arithmetic
 * results are cast back through the explicit operator, which rejects any non-dimensionless unit
 * and rescales into General. Negation and scaling by a double work on Value directly. Parsing goes
 * through DimValue.Parse or TryParse, and data-contract serialization stores only an
 * invariant-culture string through the private SerValue property.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using ComponentModel = System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The TypeConverter attribute routes System.ComponentModel string conversions through
    /// DimensionlessGeneralValueTypeConverter.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [ComponentModel::TypeConverter(typeof(DimensionlessGeneralValueTypeConverter))]
    public struct DimensionlessGeneralValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Static Members

        /// <summary>
        /// Represents 0.
        /// </summary>
        public static readonly DimensionlessGeneralValue Zero = new DimensionlessGeneralValue(0);

        #endregion

        #region Operators

        /// <summary>
        /// The DimValue-based operators start here: the number is paired with the General unit id,
        /// so 0.5 becomes a DimValue of 0.5 in DimensionlessUnit.General.
        /// </summary>
        public static implicit operator DimValue(DimensionlessGeneralValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator DimensionlessGeneralValue(DimValue value)
        {
            // Only the dimension is checked, so a DimValue in any dimensionless unit is accepted;
            // any other dimension throws InvalidCastException with the IncompatibleUnits message.
            if (value.DimUnit.Dimension != Dimension.Dimensionless)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Dimensionless));

            // The number is rescaled into General before it is stored, because the struct has no
            // field to remember another unit.
            return new DimensionlessGeneralValue(value.ConvertTo((DimUnitId) DimensionlessUnit.General).Value);
        }

        public static implicit operator DimensionlessValue(DimensionlessGeneralValue value)
        {
            return new DimensionlessValue(value.Value, value.Unit);
        }

        public static implicit operator DimensionlessGeneralValue(DimensionlessValue value)
        {
            // A DimensionlessValue may hold another dimensionless unit, so it is converted to
            // General first, even though the cast is implicit.
            return new DimensionlessGeneralValue(value.ConvertTo(DimensionlessUnit.General).Value);
        }

        public static implicit operator double(DimensionlessGeneralValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// With implicit casts both ways, a plain double works wherever this struct is expected:
        /// 3.0 becomes Value 3 in General.
        /// </summary>
        public static implicit operator DimensionlessGeneralValue(double value)
        {
            return new DimensionlessGeneralValue(value);
        }

        public static bool operator ==(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            // Equality is delegated to DimValue, so it follows the same rules as Equals and
            // GetHashCode below.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation and scaling by a double skip DimValue and change only Value, since the unit
        /// cannot change: 4 * 2.5 gives Value 10.
        /// </summary>
        public static DimensionlessGeneralValue operator -(DimensionlessGeneralValue dv)
        {
            return new DimensionlessGeneralValue(-dv.Value);
        }

        public static DimensionlessGeneralValue operator +(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            // The DimValue sum is cast back explicitly, so the result is rescaled to General
            // whatever unit DimValue addition produces.
            return (DimensionlessGeneralValue)((DimValue)left + (DimValue)right);
        }

        public static DimensionlessGeneralValue operator -(DimensionlessGeneralValue left, DimensionlessGeneralValue right)
        {
            return (DimensionlessGeneralValue)((DimValue)left - (DimValue)right);
        }

        public static DimensionlessGeneralValue operator *(DimensionlessGeneralValue left, double right)
        {
            return new DimensionlessGeneralValue(left.Value * right);
        }

        public static DimensionlessGeneralValue operator *(double left, DimensionlessGeneralValue right)
        {
            return new DimensionlessGeneralValue(left * right.Value);
        }

        public static DimValue operator *(DimensionlessGeneralValue left, DimValue right)
        {
            // Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
            // DimValue and is not cast back.
            return (DimValue)left * right;
        }

        public static DimensionlessGeneralValue operator /(DimensionlessGeneralValue left, double right)
        {
            // Division by a double goes through DimValue and the explicit cast: 9 / 4 gives Value
            // 2.25 in General. The quotient is plain double arithmetic, so dividing by zero yields
            // infinity or NaN.
            return (DimensionlessGeneralValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, DimensionlessGeneralValue right)
        {
            // The double is first wrapped as a General dimensionless DimValue, so DimValue
            // division decides the unit of 2 / x, and the result is a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DimensionlessGeneralValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region From String

        /// <summary>
        /// Parses using DimensionlessGeneralUnit.Instance.
        /// </summary>
        public static bool TryParse(string s, out DimensionlessGeneralValue dv)
        {
            // On success the parsed DimValue goes through the explicit cast, which checks the
            // dimension and rescales into General.
            var success = DimValue.TryParse(s, DimensionlessGeneralUnit.Instance.Id, out var dimValue);

            if (success)
            {
                dv = (DimensionlessGeneralValue)dimValue;
                return success;
            }

            // On failure the out value is default, that is Value 0, and false is returned.
            dv = default(DimensionlessGeneralValue);
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DimensionlessGeneralValue dv)
        {
            // Same flow as the overload above, with the caller's format provider and preferences
            // handed to DimValue.TryParse.
            var success = DimValue.TryParse(s, provider, preferences, DimensionlessGeneralUnit.Instance.Id, out var dimValue);

            if (success)
            {
                dv = (DimensionlessGeneralValue)dimValue;
                return success;
            }

            dv = default(DimensionlessGeneralValue);
            return success;
        }

        /// <summary>
        /// Parses using DimensionlessGeneralUnit.Instance.
        /// </summary>
        public static DimensionlessGeneralValue Parse(string s)
        {
            // Unlike the string constructor, this passes the General unit id instead of a
            // dimension; the explicit cast then throws InvalidCastException if the parsed unit is
            // not dimensionless.
            return (DimensionlessGeneralValue)DimValue.Parse(s, DimensionlessGeneralUnit.Instance.Id);
        }

        public static DimensionlessGeneralValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DimensionlessGeneralValue)DimValue.Parse(s, DimensionlessGeneralUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        public DimensionlessGeneralValue(double value)
            : this()
        {
            Value = value;
        }

        public DimensionlessGeneralValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // Text is restricted to the Dimensionless dimension, so it may name any dimensionless
            // unit; the next step converts it to General because only Value is kept.
            var parsed = DimValue.Parse(s, Dimension.Dimensionless, provider, preferences);
            var converted = parsed.ConvertTo((DimUnitId)DimensionlessUnit.General);

            this.Value = converted.Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The only stored state. It is settable, so instances are mutable.
        /// </summary>
        public double Value { get; set; }

        public DimensionlessUnit Unit
        {
            get
            {
                // Constant for every instance, which is why conversions into this struct target
                // General.
                return DimensionlessUnit.General;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looked up in DimUnitRepository.Units on each access. Together with DimUnitId, this
            // lets DimValue and DimUnitConverter treat the struct like any other IDimValue.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new DimensionlessGeneralValue with absolute Value.
        /// </summary>
        public DimensionlessGeneralValue Abs()
        {
            return new DimensionlessGeneralValue(Math.Abs(Value));
        }
        
        /// <summary>
        /// Converts this instance to a canonical representation of DimensionlessValue.
        /// </summary>
        public DimensionlessValue ToStandardUnit()
        {
            // If General is flagged standard, the value is returned as a DimensionlessValue
            // unchanged; otherwise DimUnitConverter converts it to General.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (DimensionlessValue)this;

            return (DimensionlessValue)DimUnitConverter.Convert(this, (DimUnitId)DimensionlessUnit.General);
        }

        public DimensionlessValue ConvertTo(DimensionlessUnit unit)
        {
            // The IDimValue from DimUnitConverter is cast to DimensionlessValue, so the target has
            // to be a DimensionlessUnit.
            return (DimensionlessValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks whether this instance could be converted to specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this instance to another unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // General is the only unit this struct can hold, so no unit is selected and the same
            // value is returned.
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal and returns 0
            // instead of throwing.
            if (!(other is IDimValue))
                return 0;

            // The other value is wrapped in a DimValue, so the DimValue < and > operators order
            // the pair. If neither holds, the result is 0.
            var otherValue = new DimValue((IDimValue)other);

            if (this < otherValue)
                return -1;
            if (this > otherValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both defer to DimValue, which keeps them consistent with each
            // other and with == and !=.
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
            // Resolves to ToString(IFormatProvider, IDimPreferences) with preferences left null.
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
            // Returns Value as is, since General needs no conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known targets are served by the conversion operators above; a request for IDimValue
            // yields a boxed DimValue.
            if (conversionType == typeof(DimensionlessValue))
                return (DimensionlessValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // Any other type must be registered in DimUnitRepository.UnitsByType with a
            // Dimensionless unit. It is built by Activator.CreateInstance from the converted
            // double, so it needs a constructor taking one double; otherwise
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) == true &&
                dimUnit.Dimension == Dimension.Dimensionless)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #region Serialization

        /// <summary>
        /// This private string property is the only DataMember, so the contract carries a single
        /// text element named Value.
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
                // Deserialization parses with the invariant culture, accepts any dimensionless
                // unit and converts to General, as the string constructor does.
                var parsed = DimValue.Parse(value, Dimension.Dimensionless, CultureInfo.InvariantCulture);
                var converted = parsed.ConvertTo((DimUnitId)DimensionlessUnit.General);

                this.Value = converted.Value;
            }
        }

        #endregion

        #endregion
    }
}
