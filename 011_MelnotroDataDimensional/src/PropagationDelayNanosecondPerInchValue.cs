using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value in <see cref="PropagationDelayNanosecondPerInchUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PropagationDelayNanosecondPerInchValueTypeConverter))]
    public struct PropagationDelayNanosecondPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators

        /// <summary>
        /// Implicitly converts the <see cref="PropagationDelayNanosecondPerInchValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="PropagationDelayNanosecondPerInchValue"/> to convert.</param>
        public static implicit operator DimValue(PropagationDelayNanosecondPerInchValue value)
        {
            // The unit enum is cast straight to DimUnitId, so each PropagationDelayUnit member
            // must carry the same number as its DimUnitId. The Value is passed through unchanged.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly converts the <see cref="DimValue"/> to <see cref="PropagationDelayNanosecondPerInchValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="DimValue"/> to convert.</param>
        /// <exception cref="InvalidCastException">If the <value>Dimension</value> of <see cref="DimValue.DimUnit"/> is
        /// not the same as the dimension of the current type. </exception>
        public static explicit operator PropagationDelayNanosecondPerInchValue(DimValue value)
        {
            // Any unit of the propagation delay dimension is accepted, not only nanosecond per
            // inch. Units of other dimensions are rejected before any conversion is tried.
            if (value.DimUnit.Dimension != Dimension.PropagationDelay)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            }

            // The number is rescaled into this type's unit, so a DimValue of 2 microseconds per
            // inch is stored here as 2000.
            return new PropagationDelayNanosecondPerInchValue(
                value.ConvertTo(PropagationDelayNanosecondPerInchUnit.Instance.Id).Value);
        }

        /// <summary>
        /// Implicitly converts the <see cref="PropagationDelayNanosecondPerInchValue"/> to <see cref="PropagationDelayValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="PropagationDelayNanosecondPerInchValue"/> to convert.</param>
        public static implicit operator PropagationDelayValue(PropagationDelayNanosecondPerInchValue value)
        {
            // No rescaling happens here. The general value keeps nanosecond per inch as its unit
            // and the same number.
            return new PropagationDelayValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly converts the <see cref="PropagationDelayValue"/> to <see cref="PropagationDelayNanosecondPerInchValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="PropagationDelayValue"/> to convert.</param>
        public static implicit operator PropagationDelayNanosecondPerInchValue(PropagationDelayValue value)
        {
            // Unlike the opposite direction, this conversion rescales. A general value in
            // microseconds per inch is converted to nanoseconds per inch before it is stored.
            return new PropagationDelayNanosecondPerInchValue(value.ConvertTo(PropagationDelayUnit.NanosecondPerInch).Value);
        }

        /// <summary>
        /// Implicitly converts the <see cref="PropagationDelayNanosecondPerInchValue"/> to <see cref="double"/>.
        /// </summary>
        /// <param name="value">The <see cref="PropagationDelayNanosecondPerInchValue"/> to convert.</param>
        public static implicit operator double(PropagationDelayNanosecondPerInchValue value)
        {
            // The number is returned as it stands in nanoseconds per inch, and the unit is
            // dropped.
            return value.Value;
        }

        /// <summary>
        /// Implicitly converts the <see cref="double"/> to <see cref="PropagationDelayNanosecondPerInchValue"/>. 
        /// The resulting value will have the unit <see cref="PropagationDelayNanosecondPerInchUnit"/>. 
        /// </summary>
        /// <param name="value">The <see cref="double"/> to convert.</param>
        public static implicit operator PropagationDelayNanosecondPerInchValue(double value)
        {
            // The double is taken to be in nanoseconds per inch already. It is never checked or
            // rescaled.
            return new PropagationDelayNanosecondPerInchValue(value);
        }

        #endregion

        #region Comparison operators

        /// <summary>
        /// Determines whether two values are equal.
        /// </summary>
        public static bool operator ==(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            // All six comparisons go through DimValue, so they agree with Equals, GetHashCode and
            // CompareTo, which take the same route.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Determines whether two values are not equal.
        /// </summary>
        public static bool operator !=(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is less than the right value.
        /// </summary>
        public static bool operator <(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is less than or equal to the right value.
        /// </summary>
        public static bool operator <=(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than the right value.
        /// </summary>
        public static bool operator >(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Determines whether the left value is greater than or equal to the right value.
        /// </summary>
        public static bool operator >=(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Arithmetic operators

        /// <summary>
        /// Negates the value.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator -(PropagationDelayNanosecondPerInchValue dv)
        {
            // Negation, scaling by a double and Abs build the result directly, because the unit
            // cannot change.
            return new PropagationDelayNanosecondPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Adds two values.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator +(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            // The sum is formed as a DimValue and cast back, which converts it into nanoseconds
            // per inch. Subtraction works the same way.
            return (PropagationDelayNanosecondPerInchValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts the right value from the left value.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator -(PropagationDelayNanosecondPerInchValue left, PropagationDelayNanosecondPerInchValue right)
        {
            return (PropagationDelayNanosecondPerInchValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies the value by a scalar.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator *(PropagationDelayNanosecondPerInchValue left, double right)
        {
            return new PropagationDelayNanosecondPerInchValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a scalar by the value.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator *(double left, PropagationDelayNanosecondPerInchValue right)
        {
            return new PropagationDelayNanosecondPerInchValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the value by a <see cref="DimValue"/>.
        /// </summary>
        public static DimValue operator *(PropagationDelayNanosecondPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides the value by a scalar.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue operator /(PropagationDelayNanosecondPerInchValue left, double right)
        {
            // Unlike multiplication, division goes through DimValue and the explicit cast. The
            // division itself follows double rules, so a zero divisor gives an infinity or NaN
            // rather than throwing.
            return (PropagationDelayNanosecondPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a dimensionless scalar by the value.
        /// </summary>
        public static DimValue operator /(double left, PropagationDelayNanosecondPerInchValue right)
        {
            // The double is wrapped as a dimensionless DimValue, so the quotient takes the inverse
            // of this dimension. The result is therefore a general DimValue, not this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides the value by a <see cref="DimValue"/>.
        /// </summary>
        public static DimValue operator /(PropagationDelayNanosecondPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Tries to parse a string into a <see cref="PropagationDelayNanosecondPerInchValue"/>.
        /// </summary>
        public static bool TryParse(string s, out PropagationDelayNanosecondPerInchValue dv)
        {
            DimValue dimValue;
            // This type's unit id is handed to the parser along with the text. A successful parse
            // is then cast to this type.
            bool parsed = DimValue.TryParse(s, PropagationDelayNanosecondPerInchUnit.Instance.Id, out dimValue);
            if (parsed)
            {
                // The explicit cast throws InvalidCastException if the parsed unit belongs to
                // another dimension. A true result therefore always means a propagation delay
                // rescaled to nanoseconds per inch.
                dv = (PropagationDelayNanosecondPerInchValue)dimValue;
                return parsed;
            }

            // On failure the out value is 0 nanoseconds per inch, because Unit is fixed by the
            // type.
            dv = default(PropagationDelayNanosecondPerInchValue);
            return parsed;
        }

        /// <summary>
        /// Tries to parse a string into a <see cref="PropagationDelayNanosecondPerInchValue"/> using the given format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelayNanosecondPerInchValue dv)
        {
            DimValue dimValue;
            bool parsed = DimValue.TryParse(s, provider, preferences, PropagationDelayNanosecondPerInchUnit.Instance.Id, out dimValue);
            if (parsed)
            {
                dv = (PropagationDelayNanosecondPerInchValue)dimValue;
                return parsed;
            }

            dv = default(PropagationDelayNanosecondPerInchValue);
            return parsed;
        }

        /// <summary>
        /// Parses a string into a <see cref="PropagationDelayNanosecondPerInchValue"/>.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue Parse(string s)
        {
            // This uses the same explicit cast as TryParse. Text in another propagation delay unit
            // is rescaled, and other dimensions throw InvalidCastException.
            return (PropagationDelayNanosecondPerInchValue)DimValue.Parse(s, PropagationDelayNanosecondPerInchUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a string into a <see cref="PropagationDelayNanosecondPerInchValue"/> using the given format provider and preferences.
        /// </summary>
        public static PropagationDelayNanosecondPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PropagationDelayNanosecondPerInchValue)DimValue.Parse(s, PropagationDelayNanosecondPerInchUnit.Instance.Id, provider, preferences);
        }

        #endregion

        /// <summary>
        /// Creates a value from a number in <see cref="PropagationDelayNanosecondPerInchUnit"/>.
        /// </summary>
        public PropagationDelayNanosecondPerInchValue(double value)
        {
            // Value is the only stored state, and the unit is implied by the type. Because the
            // struct is mutable, setting Value through the static readonly Zero field only changes
            // a copy, so Zero stays 0.
            Value = value;
        }

        /// <summary>
        /// Creates a value by parsing a string with any propagation delay unit.
        /// </summary>
        public PropagationDelayNanosecondPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The text may name any propagation delay unit. The next step rescales it, so Value
            // always holds nanoseconds per inch.
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.NanosecondPerInch, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)PropagationDelayUnit.NanosecondPerInch).Value;
        }

        /// <summary>
        /// The numeric value in <see cref="PropagationDelayNanosecondPerInchUnit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of the value.
        /// </summary>
        public PropagationDelayUnit Unit
        {
            // The unit is constant for the type, so even
            // default(PropagationDelayNanosecondPerInchValue) reports nanosecond per inch.
            get { return PropagationDelayUnit.NanosecondPerInch; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns the absolute value.
        /// </summary>
        public PropagationDelayNanosecondPerInchValue Abs()
        {
            return new PropagationDelayNanosecondPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to the standard propagation delay unit.
        /// </summary>
        public PropagationDelayValue ToStandardUnit()
        {
            // If this unit is itself the standard one, no conversion is done. Otherwise the value
            // is converted to second per metre.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (PropagationDelayValue)DimUnitConverter.Convert(this, (DimUnitId)PropagationDelayUnit.SecondPerMetre);
        }

        /// <summary>
        /// Converts the value to the given propagation delay unit.
        /// </summary>
        public PropagationDelayValue ConvertTo(PropagationDelayUnit unit)
        {
            return (PropagationDelayValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether the value can be converted to the given unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so no other unit is chosen whatever the preferred
            // system.
            return this;
        }

        /// <summary>
        /// Compares the value with another dimensional value.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Any IDimValue is wrapped in a DimValue, so values in other units are compared
            // through DimValue's operators.
            DimValue otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
            {
                return -1;
            }

            if ((DimValue)this > otherValue)
            {
                return 1;
            }

            // This is reached when neither ordering holds, which the caller reads as equal.
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Delegating to DimValue keeps Equals and GetHashCode consistent with the == operator,
            // which takes the same route.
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

        /// <summary>
        /// Formats the value using the given format provider and preferences.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Formats the value using the given format.
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Formats the value using the given format and format provider.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Formats the value using the given format, format provider and preferences.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Formats the value in the invariant culture with its own unit.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible

        TypeCode IConvertible.GetTypeCode()
        {
            // Returning Object makes Convert.ChangeType send most targets to ToType below, where
            // the supported conversions are listed.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This returns the raw number in nanoseconds per inch, with no rescaling.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(PropagationDelayValue))
            {
                return (PropagationDelayValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // A request for IDimValue is answered with a DimValue, not with this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            IDimUnit unit;
            // A unit-specific value type is accepted only if it is registered and belongs to the
            // propagation delay dimension. Any other target falls through to
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.PropagationDelay)
            {
                // The number is converted into the target's unit and passed to that type's
                // constructor taking one double. For example, 1000 nanoseconds per inch becomes a
                // microsecond-per-inch value of 1.
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
            }

            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// DataContract serialization uses this private string member under the name Value instead
        /// of the public double. The stored form is invariant-culture text that carries its unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading accepts any propagation delay unit and rescales it, so data written in
                // another such unit still loads. For example, 0.002 microseconds per inch reads
                // back as 2.
                DimValue dimValue = DimValue.Parse(value, Dimension.PropagationDelay, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)PropagationDelayUnit.NanosecondPerInch).Value;
            }
        }

        /// <summary>
        /// "Zero" constant value of PropagationDelayNanosecondPerInchValue.
        /// </summary>
        public static readonly PropagationDelayNanosecondPerInchValue Zero = new PropagationDelayNanosecondPerInchValue(0);
    }
}
