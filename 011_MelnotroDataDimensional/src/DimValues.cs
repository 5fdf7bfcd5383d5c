using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional.Properties;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    #region Relative

    /// <summary>
    /// Represents a relative value with ppm as unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(RelativePpmValueTypeConverter))]
    public struct RelativePpmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly casts <see cref="RelativePpmValue"/> to <see cref="DimValue"/> value.
        /// </summary>
        /// <param name="value">The value to be casted.</param>
        /// <returns>A <see cref="DimValue"/> value containing the value of the current.</returns>
        public static implicit operator DimValue(RelativePpmValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly casts the specified dimensional value to a relative ppm value.
        /// </summary>
        /// <param name="value">The dimensional value to cast.</param>
        /// <returns></returns>
        public static explicit operator RelativePpmValue(DimValue value)
        {
            // The dimension is checked before converting so that a unit from another dimension
            // gives an InvalidCastException with a readable message. Without this check, the
            // failure would come from the converter instead.
            if (value.DimUnit.Dimension != Dimension.Relative)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Relative));

            // Any relative unit is accepted and converted to ppm, because this type can only hold
            // ppm. A value of 0.5 percent becomes 5000 ppm here.
            return new RelativePpmValue(value.ConvertTo(RelativeUnit.Ppm).Value);
        }

        /// <summary>
        /// Implicitly casts <see cref="RelativePpmValue"/> to <see cref="RelativeValue"/> value.
        /// </summary>
        /// <param name="value">The value to be casted.</param>
        /// <returns>A <see cref="RelativeValue"/> value keeping the value and the ppm unit.</returns>
        public static implicit operator RelativeValue(RelativePpmValue value)
        {
            return new RelativeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This is implicit in both directions with RelativeValue, so any relative value can be
        /// passed where a ppm value is expected. The conversion is done by the unit converter.
        /// </summary>
        public static implicit operator RelativePpmValue(RelativeValue value)
        {
            // This conversion is implicit even though the source may be in another relative unit.
            // The value is rescaled to ppm, not copied, so 2 percent becomes 20000 ppm.
            return new RelativePpmValue(value.ConvertTo(RelativeUnit.Ppm).Value);
        }

        /// <summary>
        /// The implicit cast drops the unit and yields the ppm number, so 5 ppm becomes 5.0.
        /// </summary>
        public static implicit operator double(RelativePpmValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double is taken as a number of ppm. No unit is inferred from the number.
        /// </summary>
        public static implicit operator RelativePpmValue(double value)
        {
            return new RelativePpmValue(value);
        }

        /// <summary>
        /// Represents the zero value in ppm.
        /// </summary>
        public static readonly RelativePpmValue Zero = new RelativePpmValue(0);

        /// <summary>
        /// Indicates whether two values are equal.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator ==(RelativePpmValue left, RelativePpmValue right)
        {
            // Equality is decided by DimValue, so the comparison works on values that are cast the
            // same way as in every other operator here. Both sides are always ppm, so no unit
            // mismatch can arise.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Indicates whether two values are not equal.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator !=(RelativePpmValue left, RelativePpmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is less than the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator <(RelativePpmValue left, RelativePpmValue right)
        {
            // Ordering is delegated to DimValue, as are the other comparison operators.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is less than or equal to the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator <=(RelativePpmValue left, RelativePpmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is greater than the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator >(RelativePpmValue left, RelativePpmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is greater than or equal to the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator >=(RelativePpmValue left, RelativePpmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Returns a value with negated value.
        /// </summary>
        /// <param name="dv">The value to negate.</param>
        /// <returns></returns>
        public static RelativePpmValue operator -(RelativePpmValue dv)
        {
            return new RelativePpmValue(-dv.Value);
        }

        /// <summary>
        /// Adds two dimensional values.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static RelativePpmValue operator +(RelativePpmValue left, RelativePpmValue right)
        {
            var result = (DimValue)left + (DimValue)right;

            // The sum from DimValue may come back in any relative unit. The cast converts it back
            // to ppm, so the result stays ppm whatever unit the addition picked.
            return (RelativePpmValue)result;
        }

        /// <summary>
        /// Subtracts the RHS operand from the LHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static RelativePpmValue operator -(RelativePpmValue left, RelativePpmValue right)
        {
            var result = (DimValue)left - (DimValue)right;

            // As with addition, the cast normalizes the DimValue difference back to ppm.
            return (RelativePpmValue)result;
        }

        /// <summary>
        /// Multiplies the LHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static RelativePpmValue operator *(RelativePpmValue left, double right)
        {
            return new RelativePpmValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies the RHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static RelativePpmValue operator *(double left, RelativePpmValue right)
        {
            return new RelativePpmValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the LHS operand with a dimensional value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator *(RelativePpmValue left, DimValue right)
        {
            // Multiplying by an arbitrary dimensional value can change the dimension, so the
            // result stays a DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Devides the LHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static RelativePpmValue operator /(RelativePpmValue left, double right)
        {
            // The division goes through DimValue, and the cast returns the result to this type.
            // Dividing by zero follows double rules and gives infinity or NaN rather than an
            // exception.
            var res = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (RelativePpmValue)res;
        }

        /// <summary>
        /// Devides the RHS operand by a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator /(double left, RelativePpmValue right)
        {
            // The number is wrapped as a dimensionless value so that DimValue division produces a
            // reciprocal unit. For that reason the result is a DimValue, not a value of this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Devides the LHS operand with a dimensional value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator /(RelativePpmValue left, DimValue right)
        {
            // Dividing by a dimensional value can change the dimension, so the result stays a
            // DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Try to parse the specified string into returned value.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, out RelativePpmValue dv)
        {
            DimValue dummy;
            // The target unit is ppm, so text without a unit is probably read as ppm. The out
            // value is default when parsing fails, which is a zero ppm value.
            bool result = DimValue.TryParse(s, RelativePpmUnit.Instance.Id, out dummy);
            dv = result ? (RelativePpmValue)dummy : default(RelativePpmValue);
            return result;
        }

        /// <summary>
        /// Try to parse the specified string into returned value
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An provide.</param>
        /// <param name="preferences">Preferences.</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RelativePpmValue dv)
        {
            DimValue dummy;
            // ppm is passed as the unit, as in the simpler overload; the provider and preferences
            // control how the text is read.
            bool result = DimValue.TryParse(s, provider, preferences, RelativePpmUnit.Instance.Id, out dummy);
            dv = result ? (RelativePpmValue)dummy : default(RelativePpmValue);
            return result;
        }

        /// <summary>
        /// Parses the specified string into a relative ppm value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        public static RelativePpmValue Parse(string s)
        {
            // This throws when the text cannot be parsed or the unit is not relative, because the
            // final cast checks the dimension.
            return (RelativePpmValue)DimValue.Parse(s, RelativePpmUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the specified string into a relative ppm value.
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An format provider.</param>
        /// <param name="preferences">Preferences.</param>
        public static RelativePpmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Parsing uses ppm as the unit, and the cast rejects text whose unit is from another
            // dimension.
            return (RelativePpmValue)DimValue.Parse(s, RelativePpmUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a new instance on ppm unit.
        /// </summary>
        /// <param name="value"></param>
        public RelativePpmValue(double value)
            : this()
        {
            // The this() call clears the auto-property backing field before Value is assigned.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="RelativePpmValue"/> by parsing the specified string.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An format provider.</param>
        /// <param name="preferences">Preferences.</param>
        public RelativePpmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Any relative unit is accepted in the text, and the value is then stored in ppm. A
            // null provider or null preferences are passed on to DimValue as they are.
            var dv = DimValue.Parse(s, (DimUnitId)RelativeUnit.Ppm, provider, preferences);
            Value = dv.ConvertTo(RelativeUnit.Ppm).Value;
        }

        /// <summary>
        /// Gets or sets the numerical value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit ID used in the value.
        /// </summary>
        public RelativeUnit Unit
        {
            // The unit is fixed to ppm and cannot be set. Every instance therefore has the same
            // unit, and only Value carries data.
            get { return RelativeUnit.Ppm; }
        }




        #region IDimValue Members

        // explicit implementation hides it from intellisense

        DimUnitId IDimValue.DimUnitId
        {
            // The unit is the only one this type supports, so the ID never varies.
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in the repository on each access. The indexer assumes that the
            // ppm unit is registered there.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        /// <summary>
        /// Returns a new instance with absolute value use.
        /// </summary>
        /// <returns>A new instance with absolute value use.</returns>
        public RelativePpmValue Abs()
        {
            return new RelativePpmValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to the standard SI unit.
        /// </summary>
        /// <returns></returns>
        public RelativeValue ToStandardUnit()
        {
            // When ppm is already the standard unit, the value is returned as it is. Otherwise it
            // is converted to percent, so 5000 ppm becomes 0.5 percent.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (RelativeValue)DimUnitConverter.Convert((DimValue)this, RelativeUnit.Percent);
        }

        /// <summary>
        /// Converts the value to another unit.
        /// </summary>
        /// <param name="unit">The unit to convert.</param>
        /// <returns></returns>
        public RelativeValue ConvertTo(RelativeUnit unit)
        {
            // The result is a RelativeValue because the target can be any relative unit; 5000 ppm
            // converted to percent is 0.5.
            return (RelativeValue)DimUnitConverter.Convert((DimValue)this, unit);
        }

        /// <summary>
        /// Determines whether a value in this instance can convert to another unit.
        /// </summary>
        /// <param name="dimUnitId">The unit ID for conversion.</param>
        /// <returns></returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check is only whether the converter knows a path from ppm to the target; it does
            // not convert anything.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the value to another unit but return the result as a generic object.
        /// </summary>
        /// <param name="dimUnitId">The unit to convert.</param>
        /// <returns></returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// No other unit is chosen, because this type can only hold ppm. The preferred system is
        /// ignored.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(Object other)
        {
            // If other is not a valid object return 0 event if this is null  
            if (!(other is IDimValue))
                return 0;

            // The other value is wrapped as a DimValue, so it may be in any unit. It is compared
            // through the DimValue operators, and equal or unordered values give 0.
            var o = new DimValue((IDimValue)other);
            if ((DimValue)this < o)
                return -1;
            else if ((DimValue)this > o)
                return 1;

            return 0;
        }

        /// <summary>
        /// This property is the only data member, so the contract holds a single string named
        /// "Value" and not separate number and unit fields. The getter writes the same invariant
        /// form that the setter parses.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text is read as any relative unit, not only ppm, and then converted to ppm.
                // A stored percent value therefore loads as its ppm amount; for example, 1 percent
                // becomes 10000 ppm. The invariant culture makes the read independent of the
                // machine's locale.
                var dv = DimValue.Parse(value, Dimension.Relative, System.Globalization.CultureInfo.InvariantCulture);
                Value = dv.ConvertTo(RelativeUnit.Ppm).Value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality uses DimValue's rule, so it matches the == operator on the unit side.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the object's hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue that Equals uses, keeping the two consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string representing the value.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The true flag is passed on every formatting path of this type, so ppm text is
            // produced consistently.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Formats the value instance using the specified format
        /// provider.
        /// </summary>
        /// <param name="provider">
        /// The format provider used to determine how the value 
        /// is formatted (e.g., a specific culture). It can be set to 
        /// <b>null</b> to apply the current thread's culture settings.
        /// </param>
        /// <param name="preferences">
        /// The format preferences
        /// </param>
        /// <returns>
        /// A <see cref="System.String"/> containing the value of the current instance 
        /// expressed as a string, or <see cref="System.String.Empty"/>
        /// if the value has no value.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences.</param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // This is the invariant form used by the data-contract property, so changing it
            // affects stored data.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <summary>
        /// TypeCode.Object tells Convert that this is not a primitive type, so conversions go
        /// through ToType.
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
            // This goes through the same formatting as the public overload, so culture rules
            // apply.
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

        /// <summary>
        /// This returns the ppm number with the unit dropped.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Known targets are handled directly. Any other registered type of a relative unit is
        /// created by passing the converted number to its constructor, which must therefore take a
        /// single double.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(RelativeValue))
                return (RelativeValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // The lookup maps a value type to its unit, and the dimension check stops conversion
            // into types of another dimension.
            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Relative)
                return Activator.CreateInstance(conversionType, ((DimUnitConverter.Convert((DimValue)this, unit.Id)).Value));

            throw new NotSupportedException();
        }

        #endregion

    }


    #endregion

    #region Length

    /// <summary>
    /// Represents a length value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthValueTypeConverter))]
    public struct LengthValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly casts <see cref="LengthValue"/> to <see cref="DimValue"/> value.
        /// </summary>
        /// <param name="value">The value to be casted.</param>
        /// <returns>A <see cref="DimValue"/> value containing the value of the current.</returns>
        public static implicit operator DimValue(LengthValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly casts the specified dimensional value to a length value.
        /// </summary>
        /// <param name="value">The dimensional value to cast.</param>
        /// <returns></returns>
        public static explicit operator LengthValue(DimValue value)
        {
            // The dimension is checked first so that values of another dimension fail with
            // InvalidCastException rather than producing a LengthValue with a meaningless unit.
            if (value.DimUnit.Dimension != Dimension.Length)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));

            // The unit is kept as it is, not converted, so a value in any length unit keeps both
            // its number and its unit. The cast to LengthUnit relies on the UnitId of a length
            // DimUnitId matching a LengthUnit member.
            return new LengthValue(value.Value, (LengthUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Represents the zero length value.
        /// </summary>
        public static readonly LengthValue Zero = new LengthValue(0, LengthUnit.Metre);

        /// <summary>
        /// Indicates whether two values are equal.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator ==(LengthValue left, LengthValue right)
        {
            // Equality is decided by DimValue, so the rule for comparing values whose units differ
            // is the one DimValue uses.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Indicates whether two values are not equal.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator !=(LengthValue left, LengthValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is less than the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator <(LengthValue left, LengthValue right)
        {
            // Ordering is delegated to DimValue, which handles operands in different length units.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is less than or equal to the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator <=(LengthValue left, LengthValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is greater than the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator >(LengthValue left, LengthValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the LHS operand is greater than or equal to the RHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static bool operator >=(LengthValue left, LengthValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Returns a value with negated value.
        /// </summary>
        /// <param name="dv">The value to negate.</param>
        /// <returns></returns>
        public static LengthValue operator -(LengthValue dv)
        {
            return new LengthValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Adds two dimensional values.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand.</param>
        /// <returns></returns>
        public static LengthValue operator +(LengthValue left, LengthValue right)
        {
            var result = (DimValue)left + (DimValue)right;

            // The cast keeps whatever length unit DimValue chose for the sum. That unit can differ
            // from the unit of the left operand when the units are mixed.
            return (LengthValue)result;
        }

        /// <summary>
        /// Subtracts the RHS operand from the LHS operand.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static LengthValue operator -(LengthValue left, LengthValue right)
        {
            var result = (DimValue)left - (DimValue)right;

            // The difference keeps the unit that DimValue subtraction returned; nothing here
            // converts it to either operand's unit.
            return (LengthValue)result;
        }

        /// <summary>
        /// Multiplies the LHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static LengthValue operator *(LengthValue left, double right)
        {
            return new LengthValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplies the RHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static LengthValue operator *(double left, LengthValue right)
        {
            return new LengthValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplies the LHS operand with a dimensional value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator *(LengthValue left, DimValue right)
        {
            // The product can have a different dimension, such as area, so it is returned as a
            // DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Devides the LHS operand with a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static LengthValue operator /(LengthValue left, double right)
        {
            // The division keeps the left operand's unit. Dividing by zero gives infinity or NaN
            // under double rules.
            var res = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (LengthValue)res;
        }

        /// <summary>
        /// Devides the RHS operand by a value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator /(double left, LengthValue right)
        {
            // The number becomes a dimensionless DimValue, so the quotient has the inverse-length
            // dimension and is returned as a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Devides the LHS operand with a dimensional value.
        /// </summary>
        /// <param name="left">The LHS operand.</param>
        /// <param name="right">The RHS operand..</param>
        /// <returns></returns>
        public static DimValue operator /(LengthValue left, DimValue right)
        {
            // The quotient may leave the length dimension, so it is returned as a DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Try to parse the specified string into returned value.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, out LengthValue dv)
        {
            DimValue dummy;
            // Only the dimension is fixed here, so the unit comes from the text. On failure the
            // out value is default, whose Unit is the LengthUnit member with value 0.
            bool result = DimValue.TryParse(s, Dimension.Length, out dummy);
            dv = result ? (LengthValue)dummy : default(LengthValue);
            return result;
        }

        /// <summary>
        /// Try to parse the specified string into returned value.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="unit">Length unit of value</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, LengthUnit unit, out LengthValue dv)
        {
            DimValue dummy;
            // The given unit is passed to DimValue as the unit to use for the text. On failure the
            // out value is default.
            bool result = DimValue.TryParse(s, (DimUnitId)unit, out dummy);
            dv = result ? (LengthValue)dummy : default(LengthValue);
            return result;
        }

        /// <summary>
        /// Try to parse the specified string into returned value
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An provide.</param>
        /// <param name="preferences">Preferences.</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthValue dv)
        {
            DimValue dummy;
            // The dimension limits which units are accepted; the provider and preferences shape
            // how the number and unit are read.
            bool result = DimValue.TryParse(s, provider, preferences, Dimension.Length, out dummy);
            dv = result ? (LengthValue)dummy : default(LengthValue);
            return result;
        }

        /// <summary>
        /// Try to parse the specified string into returned value
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">An provide.</param>
        /// <param name="preferences">Preferences.</param>
        /// <param name="unit">Length unit of value</param>
        /// <param name="dv">The value read.</param>
        /// <returns></returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, LengthUnit unit, out LengthValue dv)
        {
            DimValue dummy;
            // The provider, preferences and unit are all passed to DimValue unchanged. On failure
            // the out value is default.
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dummy);
            dv = result ? (LengthValue)dummy : default(LengthValue);
            return result;
        }

        /// <summary>
        /// Parses the specified string into a length value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        public static LengthValue Parse(string s)
        {
            // The unit is taken from the text. A unit from another dimension is rejected either by
            // the parse or by the cast.
            return (LengthValue)DimValue.Parse(s, Dimension.Length);
        }

        /// <summary>
        /// Parses the specified string into a length value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">Length unit of value</param>
        public static LengthValue Parse(string s, LengthUnit unit)
        {
            // The given unit goes to DimValue. A non-length result fails the cast with
            // InvalidCastException.
            return (LengthValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        /// Parses the specified string into a length value.
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An format provider.</param>
        /// <param name="preferences">Preferences.</param>
        public static LengthValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The dimension is fixed to length, and the provider and preferences are passed
            // through.
            return (LengthValue)DimValue.Parse(s, Dimension.Length, provider, preferences);
        }

        /// <summary>
        /// Parses the specified string into a length value.
        /// using the specified format provider and preferences.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="unit">Length unit of value</param>
        /// <param name="provider">An format provider.</param>
        /// <param name="preferences">Preferences.</param>
        public static LengthValue Parse(string s, LengthUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LengthValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="LengthValue"/> using the specified value and unit.
        /// </summary>
        /// <param name="value">A numerical value.</param>
        /// <param name="unit">A length unit.</param>
        public LengthValue(double value, LengthUnit unit)
            : this()
        {
            // The this() call is needed because a struct constructor must assign every field
            // before properties can be set.
            Value = value;
            Unit = unit;
        }


        /// <summary>
        /// Initializes a new instance of <see cref="LengthValue"/> by parsing the specified string.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">An format provider.</param>
        /// <param name="preferences">Preferences.</param>
        public LengthValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed unit is kept rather than converted, so the text "3 km" stays 3 in
            // kilometres.
            var dv = DimValue.Parse(s, Dimension.Length, provider, preferences);
            Value = dv.Value;
            Unit = (LengthUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Gets or sets the numerical value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the unit of the value.
        /// </summary>
        public LengthUnit Unit { get; set; }




        #region IDimValue Members

        // explicit implementation hides it from intellisense

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The repository lookup uses the stored unit, so an undefined LengthUnit value would
            // not be found there.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        /// <summary>
        /// Returns a new instance with absolute value use.
        /// </summary>
        /// <returns>A new instance with absolute value use.</returns>
        public LengthValue Abs()
        {
            return new LengthValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts the value to the standard SI unit.
        /// </summary>
        /// <returns></returns>
        public LengthValue ToStandardUnit()
        {
            // A value already in the standard unit is returned unchanged. Any other unit is
            // converted to metres, so 2 km becomes 2000 m.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, LengthUnit.Metre);
        }

        /// <summary>
        /// Converts the value to another unit.
        /// </summary>
        /// <param name="unit">The unit to convert.</param>
        /// <returns></returns>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            // The converter rescales the number. For example, 1500 m converted to kilometres gives
            // 1.5.
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, unit);
        }

        /// <summary>
        /// Determines whether a value in this instance can convert to another unit.
        /// </summary>
        /// <param name="dimUnitId">The unit ID for conversion.</param>
        /// <returns></returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the value to another unit but return the result as a generic object.
        /// </summary>
        /// <param name="dimUnitId">The unit to convert.</param>
        /// <returns></returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The converter picks a unit that suits the preferred system. The result is returned
            // as a generic IDimValue because it may not be boxed as this type.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        public int CompareTo(Object other)
        {
            // If other is not a valid object return 0 event if this is null  
            if (!(other is IDimValue))
                return 0;

            // The other value may be any IDimValue in any unit. The DimValue operators decide the
            // order, and 0 covers both equal and unordered values.
            var o = new DimValue((IDimValue)other);
            if ((DimValue)this < o)
                return -1;
            else if ((DimValue)this > o)
                return 1;

            return 0;
        }

        /// <summary>
        /// This property is the only data member: the value and unit travel together as one
        /// invariant string named "Value". The getter's output is what the setter parses back.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text is always read with the invariant culture, so a stored value reads back
                // the same on every machine. Both the unit and the number are taken from the text,
                // which keeps the unit that was written instead of converting to a fixed one.
                var dv = DimValue.Parse(value, Dimension.Length, System.Globalization.CultureInfo.InvariantCulture);
                Unit = (LengthUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the object's hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is taken from the DimValue that Equals compares, so equal values hash
            // alike.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string representing the value.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }
        /// <summary>
        /// Formats the value instance using the specified format
        /// provider.
        /// </summary>
        /// <param name="provider">
        /// The format provider used to determine how the value 
        /// is formatted (e.g., a specific culture). It can be set to 
        /// <b>null</b> to apply the current thread's culture settings.
        /// </param>
        /// <param name="preferences">The format preferences.</param>
        /// <returns>
        /// A <see cref="System.String"/> containing the value of the current instance 
        /// expressed as a string, or <see cref="System.String.Empty"/>
        /// if the value has no value.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This passes false, as the other LengthValue formatting overloads do, while the
            // relative type passes true.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // This overload relies on DimValue's default for the flag that the other overloads
            // pass explicitly.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Returns a string representation of the dimensional value,
        /// formatted as specified by the supplied format
        /// and provider.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The format preferences.</param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        public string ToInvariantAsIsString()
        {
            // This string is what the data-contract property writes; the setter must be able to
            // parse it back.
            return ((DimValue)this).ToInvariantAsIsString();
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
            // The result is formatted with the given provider and with default preferences.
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

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LengthValue))
                return this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Registered length types are built from the converted number; an unregistered type or
            // a type from another dimension throws NotSupportedException.
            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Length)
                return Activator.CreateInstance(conversionType, ((DimUnitConverter.Convert((DimValue)this, unit.Id)).Value));

            throw new NotSupportedException();
        }

        #endregion

    }


    #endregion

}
