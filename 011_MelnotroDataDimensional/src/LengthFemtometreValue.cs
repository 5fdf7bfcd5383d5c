/*
 * Wraps a single double that is always read as a length in femtometres and lets it take part in
 * the library's general DimValue system. Most operations convert the struct implicitly to a
 * DimValue tagged with the femtometre unit. They then let DimValue or DimUnitConverter do the
 * arithmetic, comparison, parsing or formatting, and cast results back through the explicit
 * operator, which checks the Length dimension and rescales to femtometres. Only Value is stored;
 * the unit comes from the Unit getter, so instances share no state. Data contract serialization
 * goes through a private string property rather than the raw double.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value of <see cref="LengthUnit.Femtometre"/>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthFemtometreValueTypeConverter))]
    public struct LengthFemtometreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero length in femtometres, equal to default(LengthFemtometreValue) because both hold
        /// Value 0.
        /// </summary>
        public static readonly LengthFemtometreValue Zero = new LengthFemtometreValue(0.0);

        #region Serialization Helpers

        /// <summary>
        /// The only data contract member: the getter writes the value with its unit as
        /// culture-invariant text, and the setter parses that text back in the invariant culture,
        /// so the round trip does not depend on the current culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing is limited to the Length dimension but not to femtometres, so stored
                // text in another length unit is accepted and rescaled to femtometres on the next
                // line.
                var dv = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
                this.Value = dv.ConvertTo((DimUnitId)LengthUnit.Femtometre).Value;
            }
        }

        #endregion

        #region Conversion operators

        /// <summary>
        /// Widening to DimValue pairs the number with the femtometre unit id; the comparison,
        /// arithmetic, equality and formatting members below all pass through this conversion.
        /// </summary>
        public static implicit operator DimValue(LengthFemtometreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing from any DimValue: a non-length value throws InvalidCastException with the
        /// IncompatibleUnits message, while a length in any unit is rescaled so the result is
        /// always in femtometres.
        /// </summary>
        public static explicit operator LengthFemtometreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
            }
            return new LengthFemtometreValue(value.ConvertTo((DimUnitId)LengthUnit.Femtometre).Value);
        }

        /// <summary>
        /// Implicit because nothing is lost: LengthValue keeps the number together with the
        /// femtometre unit.
        /// </summary>
        public static implicit operator LengthValue(LengthFemtometreValue value)
        {
            return new LengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Accepts a LengthValue in any length unit and converts its number into femtometres before
        /// wrapping it.
        /// </summary>
        public static implicit operator LengthFemtometreValue(LengthValue value)
        {
            return new LengthFemtometreValue(value.ConvertTo(LengthUnit.Femtometre).Value);
        }

        /// <summary>
        /// Drops the unit and yields the raw femtometre count, e.g. a value of 2.5 fm becomes 2.5.
        /// </summary>
        public static implicit operator double(LengthFemtometreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in femtometres: assigning 5.0 gives 5 fm with no
        /// conversion.
        /// </summary>
        public static implicit operator LengthFemtometreValue(double value)
        {
            return new LengthFemtometreValue(value);
        }

        #endregion

        #region Comparison operators

        /// <summary>
        /// Comparing through DimValue keeps these operators consistent with Equals and GetHashCode,
        /// which also delegate to DimValue.
        /// </summary>
        public static bool operator ==(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Unary operators

        /// <summary>
        /// Negation stays in femtometres without going through DimValue, e.g. 3 fm becomes -3 fm.
        /// </summary>
        public static LengthFemtometreValue operator -(LengthFemtometreValue dv)
        {
            return new LengthFemtometreValue(-dv.Value);
        }


        #endregion

        #region Binary operators

        /// <summary>
        /// Addition and subtraction are done by DimValue and come back through the explicit cast,
        /// so the result is checked to be a length and expressed in femtometres.
        /// </summary>
        public static LengthFemtometreValue operator +(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (LengthFemtometreValue)((DimValue)left + (DimValue)right);
        }

        public static LengthFemtometreValue operator -(LengthFemtometreValue left, LengthFemtometreValue right)
        {
            return (LengthFemtometreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, e.g. 2.5 fm * 4 = 10 fm; double overflow gives
        /// infinity rather than an exception.
        /// </summary>
        public static LengthFemtometreValue operator *(LengthFemtometreValue left, double right)
        {
            return new LengthFemtometreValue(left.Value * right);
        }

        public static LengthFemtometreValue operator *(double left, LengthFemtometreValue right)
        {
            return new LengthFemtometreValue(left * right.Value);
        }

        /// <summary>
        /// Returns a DimValue because the unit and dimension of the product depend on the right
        /// operand.
        /// </summary>
        public static DimValue operator *(LengthFemtometreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is rebuilt as a femtometre DimValue and cast back, e.g. 10 fm / 4 = 2.5 fm;
        /// dividing by zero follows double rules and yields infinity or NaN instead of throwing.
        /// </summary>
        public static LengthFemtometreValue operator /(LengthFemtometreValue left, double right)
        {
            return (LengthFemtometreValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue first, so DimValue's division decides
        /// the resulting unit; the result is not a length, hence the DimValue return type.
        /// </summary>
        public static DimValue operator /(double left, LengthFemtometreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Dividing by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator /(LengthFemtometreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing Members

        /// <summary>
        /// Parse a DimValue from a string
        /// </summary>
        public static bool TryParse(string s, out LengthFemtometreValue dv)
        {
            DimValue inner;
            // The femtometre unit id is passed along with the text; on success the result is
            // narrowed through the explicit cast, which rescales any other length unit to
            // femtometres.
            var result = DimValue.TryParse(s, LengthFemtometreUnit.Instance.Id, out inner);
            if (result)
            {
                dv = (LengthFemtometreValue)inner;
                return result;
            }

            // On failure the out value is the default struct, i.e. 0 fm, and false is returned, so
            // callers must check the result rather than the value.
            dv = default(LengthFemtometreValue);
            return result;
        }

        /// <summary>
        /// Parse a DimValue from a string
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthFemtometreValue dv)
        {
            DimValue inner;
            // Same flow as the shorter overload, but the format provider and preferences are
            // forwarded so culture-specific text can be read.
            var result = DimValue.TryParse(s, provider, preferences, LengthFemtometreUnit.Instance.Id, out inner);
            if (result)
            {
                dv = (LengthFemtometreValue)inner;
                return result;
            }

            dv = default(LengthFemtometreValue);
            return result;
        }

        /// <summary>
        /// Parse a DimValue from a string
        /// </summary>
        public static LengthFemtometreValue Parse(string s)
        {
            // Unlike TryParse, nothing is caught here: errors from DimValue.Parse and the
            // InvalidCastException from the explicit cast reach the caller.
            return (LengthFemtometreValue)DimValue.Parse(s, LengthFemtometreUnit.Instance.Id);
        }

        /// <summary>
        /// Parse a DimValue from a string
        /// </summary>
        public static LengthFemtometreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LengthFemtometreValue)DimValue.Parse(s, LengthFemtometreUnit.Instance.Id, provider, preferences);
        }

        #endregion


        #region Constructors

        /// <summary>Constructor</summary>
        /// <param name="value">Value in <see cref="LengthUnit.Femtometre"/></param>
        public LengthFemtometreValue(double value)
        {
            // Stores the number as is; it must already be in femtometres.
            this.Value = value;
        }

        /// <summary>Constructor</summary>
        /// <param name="s">Text of a length value</param>
        public LengthFemtometreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The femtometre id is passed to the parser, and whatever unit the text names, the
            // parsed value is converted to femtometres before it is stored.
            var dv = DimValue.Parse(s, (DimUnitId)LengthUnit.Femtometre, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId)LengthUnit.Femtometre).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Value of this object in current unit
        /// </summary>
        public double Value { get; set; }

        /// <inheritdoc/>
        public LengthUnit Unit
        {
            // The unit is not stored; every instance reports femtometres, which is why
            // serialization needs only the number and its text form.
            get { return LengthUnit.Femtometre; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)this.Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the unit descriptor up in DimUnitRepository on each call instead of caching it
            // in the struct.
            get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; }
        }

        #endregion

        #region IDimValue Interface

        /// <inheritdoc/>
        public LengthFemtometreValue Abs()
        {
            // Example: -3.5 fm gives 3.5 fm; NaN stays NaN.
            return new LengthFemtometreValue(Math.Abs(this.Value));
        }

        /// <inheritdoc/>
        public LengthValue ToStandardUnit()
        {
            // If the repository marks femtometre as the standard unit, the value is returned
            // unchanged through the implicit LengthValue conversion; otherwise it is converted to
            // metres.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
        }

        /// <inheritdoc/>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            // Converts through DimUnitConverter to the requested length unit and casts the result
            // to LengthValue.
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only asks the converter whether a path from femtometres to the target exists;
            // nothing is converted.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns the converter's result as IDimValue without the LengthValue cast used by the
            // public ConvertTo.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Keeps femtometres whatever preferredSystem is; the struct is boxed and returned
            // unchanged.
            return this;
        }

        #endregion

        #region IComparable Members

        /// <summary>Inherited from IComparable.</summary>
        public int CompareTo(Object other)
        {
            if (other is IDimValue)
            {
                // Any IDimValue, whatever its unit, is copied into a DimValue, so the ordering
                // comes from DimValue's operators rather than from comparing raw numbers.
                var otherValue = new DimValue((IDimValue)other);
                if ((DimValue)this < otherValue)
                {
                    return -1;
                }
                else if ((DimValue)this > otherValue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }

        #endregion

        #region Equality and formatting ToString

        public override bool Equals(object obj)
        {
            // Both members delegate to the DimValue form, so they agree with the == operator,
            // which uses the same conversion.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>Inherited from Object.</summary>
        public override String ToString()
        {
            // Every ToString overload hands the work to the matching DimValue overload; this
            // struct adds no formatting of its own.
            return ((DimValue)this).ToString(true);
        }

        /// <inheritdoc/>
        public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <inheritdoc/>
        public String ToString(String format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <inheritdoc/>
        public String ToString(String format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <inheritdoc/>
        public String ToString(String format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <inheritdoc/>
        public string ToInvariantAsIsString()
        {
            // SerValue uses this for serialization, so changing its output changes the stored data
            // contract text.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported because no built-in TypeCode describes a dimensional value.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Conversions to bool, byte, char, DateTime, decimal, the integer types and float all
            // throw NotSupportedException; only the string, double and ToType members produce
            // values.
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

        System.Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        String IConvertible.ToString(IFormatProvider provider)
        {
            // Resolves to ToString(IFormatProvider, IDimPreferences) with preferences left null.
            return this.ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the raw femtometre number, as the implicit double conversion does.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Four target types are handled directly; a request for IDimValue is answered with a
            // boxed DimValue rather than this struct.
            if (conversionType == typeof(LengthValue))
            {
                return (LengthValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else
            {
                IDimUnit unit;
                // For any other type registered in DimUnitRepository.UnitsByType with a Length
                // unit, the value is converted to that unit and passed to the type's constructor
                // that takes one double. For example, if LengthPicometreValue is registered there,
                // it is built from the picometre number.
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Length)
                {
                    return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, unit.Id).Value });
                }
            }

            // Types that are not registered, or are registered with a non-length unit, end here.
            throw new NotSupportedException();
        }

        #endregion
    }
}
