using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Stores conductance only in millisiemens: Value is always a number of millisiemens, and Unit
    /// is fixed. A default instance holds 0 mS.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductanceMillisiemensValueTypeConverter))]
    public struct ElectricConductanceMillisiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {

        #region Operators

        /// <summary>
        /// Converts a ElectricConductanceMillisiemensValue into a DimValue.
        /// </summary>
        public static implicit operator DimValue(ElectricConductanceMillisiemensValue value)
        {
            // The fixed millisiemens unit is attached here. Comparisons and arithmetic pass
            // through this conversion, so they rely on it.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a DimValue into a ElectricConductanceMillisiemensValue using value conversion.
        /// </summary>
        public static explicit operator ElectricConductanceMillisiemensValue(DimValue value)
        {
            // Only electric conductance may be cast; any other dimension throws
            // InvalidCastException. Other units are rescaled, so 0.002 S becomes Value 2.
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
            else
                return new ElectricConductanceMillisiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Millisiemens).Value);
        }

        /// <summary>
        /// Converts a ElectricConductanceMillisiemensValue into a ElectricConductanceValue.
        /// </summary>
        public static implicit operator ElectricConductanceValue(ElectricConductanceMillisiemensValue value)
        {
            // The number and unit are passed unchanged, so the result keeps millisiemens as its
            // unit, not siemens.
            return new ElectricConductanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a ElectricConductanceValue into a ElectricConductanceMillisiemensValue using standard unit value conversion.
        /// </summary>
        public static implicit operator ElectricConductanceMillisiemensValue(ElectricConductanceValue value)
        {
            // The source is rescaled to millisiemens before being stored, so 1 S is stored as
            // 1000.
            return new ElectricConductanceMillisiemensValue(value.ConvertTo(ElectricConductanceUnit.Millisiemens).Value);
        }

        /// <summary>
        /// Converts a ElectricConductanceMillisiemensValue into a double by outputting the value as is.
        /// </summary>
        public static implicit operator double(ElectricConductanceMillisiemensValue value)
        {
            // Returns the raw number in millisiemens, not siemens. For example, 1.5 mS gives 1.5,
            // not 0.0015.
            return value.Value;
        }

        /// <summary>
        /// Converts a double into a ElectricConductanceMillisiemensValue by interpreting the value as is.
        /// </summary>
        public static implicit operator ElectricConductanceMillisiemensValue(double value)
        {
            // The double is taken as millisiemens as it stands, so 2.5 becomes 2.5 mS, not 2.5 S.
            return new ElectricConductanceMillisiemensValue(value);
        }

        /// <summary>
        /// Equality is left to DimValue, so it agrees with the comparison operators and CompareTo.
        /// </summary>
        public static bool operator ==(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        ///// <summary>
        ///// Less-than operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator <(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            // Ordering is left to DimValue, which works in units, so a mix with other conductance
            // types still compares by magnitude.
            return ((DimValue)left) < ((DimValue)right);
        }

        ///// <summary>
        ///// Less-than-or-equal-to operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator <=(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        ///// <summary>
        ///// Greater-than operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator >(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        ///// <summary>
        ///// Greater-than-or-equal-to operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator >=(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation operator. Implements the unary negation of the value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator -(ElectricConductanceMillisiemensValue dv)
        {
            // Negation keeps the unit, so the Value is negated directly.
            return new ElectricConductanceMillisiemensValue(-dv.Value);
        }

        /// <summary>
        /// Addition operator. Implements the addition of the residing value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator +(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            // DimValue computes the sum, and the cast back checks the dimension and rescales it to
            // millisiemens.
            return (ElectricConductanceMillisiemensValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtraction operator. Implements the subtraction of the residing value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator -(ElectricConductanceMillisiemensValue left, ElectricConductanceMillisiemensValue right)
        {
            return (ElectricConductanceMillisiemensValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication with double operator. Implements the multiplication of the residing value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator *(ElectricConductanceMillisiemensValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so 4 mS * 2 gives 8 mS.
            return new ElectricConductanceMillisiemensValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication with double operator. Implements the multiplication of the residing value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator *(double left, ElectricConductanceMillisiemensValue right)
        {
            return new ElectricConductanceMillisiemensValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication operator, result in a (different unit) DimValue.
        /// </summary>
        public static DimValue operator *(ElectricConductanceMillisiemensValue left, DimValue right)
        {
            // The result is a general DimValue, because the product may have another dimension.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division with double operator. Implements the division with the residing value.
        /// </summary>
        public static ElectricConductanceMillisiemensValue operator /(ElectricConductanceMillisiemensValue left, double right)
        {
            // Division by zero follows double rules and gives an infinity or NaN; it does not
            // throw.
            return (ElectricConductanceMillisiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division with double operator. Implements the division with the double value.
        /// </summary>
        public static DimValue operator /(double left, ElectricConductanceMillisiemensValue right)
        {
            // The number is dimensionless, so the result is a reciprocal of conductance. For
            // example, 1 / 2 mS gives 0.5 of the inverse of millisiemens.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator, result in a (different unit) DimValue.
        /// </summary>
        public static DimValue operator /(ElectricConductanceMillisiemensValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        #endregion Operators

        #region Formatting and Parsing

        /// <summary>
        /// Try to parse Millisiemens from a string. <remarks> Any value can be parsed, this method will try to guess in same cases the unit
        /// based on the value. For instance "1e-3", will be interpreted as 1e-3, assuming the default unit. "1 S" will be parsed
        /// as Millisiemens value of the corresponding unit value (for instance 1e3), because the unit can be detected.</remarks></summary>
        /// <param name="s">Input value in string format</param>
        /// <param name="dv">Parsed Millisiemens value</param>
        /// <returns>True when the value was parsed correctly.</returns>
        public static bool TryParse(string s, out ElectricConductanceMillisiemensValue dv)
        {
            DimValue value;
            // Millisiemens is the fallback unit, used when the text names none. So "3" parses as 3
            // mS, while "1 S" is detected and stored as 1000.
            bool result = DimValue.TryParse(s, ElectricConductanceMillisiemensUnit.Instance.Id, out value);

            // A failed parse still assigns dv, using the default value of 0 mS, so callers must
            // check the return value.
            if (result)
                dv = (ElectricConductanceMillisiemensValue)value;
            else
                dv = new ElectricConductanceMillisiemensValue();

            return result;
        }

        /// <summary>
        /// Try to parse a string into a value.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">Format Provider.</param>
        /// <param name="preferences">Dimensional preferences.</param>
        /// <param name="dv">Parsed Millisiemens value</param>
        /// <returns>True when the value was parsed correctly.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceMillisiemensValue dv)
        {
            DimValue value;
            // As in the overload without a provider, but using the given culture and preferences.
            bool result = DimValue.TryParse(s, provider, preferences, ElectricConductanceMillisiemensUnit.Instance.Id, out value);

            if (result)
                dv = (ElectricConductanceMillisiemensValue)value;
            else
                dv = new ElectricConductanceMillisiemensValue();

            return result;
        }

        /// <summary>
        /// Parse a Millisiemens from a string.
        /// </summary>
        public static ElectricConductanceMillisiemensValue Parse(string s)
        {
            // Invalid text, or a unit of another dimension, raises an exception here rather than
            // returning false.
            return (ElectricConductanceMillisiemensValue)DimValue.Parse(s, ElectricConductanceMillisiemensUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a Millisiemens from a string.
        /// </summary>
        public static ElectricConductanceMillisiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductanceMillisiemensValue)DimValue.Parse(s, ElectricConductanceMillisiemensUnit.Instance.Id, provider, preferences);
        }
        #endregion Formatting and Parsing

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricConductanceMillisiemensValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public ElectricConductanceMillisiemensValue(double value)
        {
            // The number is taken as millisiemens, with no conversion.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricConductanceMillisiemensValue"/> struct.
        /// </summary>
        /// <param name="s">The s to parse the value in string format.</param>
        /// <param name="provider">The format Provider(ie inFormatProvider).</param>
        /// <param name="preferences">Dimensional preferences (ie InDimPreferences.</param>
        /// <remarks>Default values are used when parameter values are omitted.
        /// Provider will be null, and preferences will be the default implementation of <see cref="IDimPreferences"/>.
        /// </remarks>
        public ElectricConductanceMillisiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Millisiemens, provider, preferences);

            // For example, "0.25 S" is stored as 250.
            Value = value.ConvertTo((DimUnitId)ElectricConductanceUnit.Millisiemens).Value;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The setter allows a value to be changed in place. Since this is a struct, changing a
        /// copy leaves the original unchanged.
        /// </summary>
        public double Value { get; set; }

        public ElectricConductanceUnit Unit
        {
            get
            {
                return ElectricConductanceUnit.Millisiemens;
            }
        }


        #endregion Properties

        #region IDimValue Members

        DimUnitId IDimValue.DimUnitId
        {
            // Unit and this id must name the same unit, because conversions and formatting look
            // the unit up by it.
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // The unit must be registered in DimUnitRepository, or this lookup fails.
                return DimUnitRepository.Units[(DimUnitId)(Unit)];
            }
        }

        #endregion

        #region Arithmetic and Standard Unit Conversions

        /// <summary>
        /// Abs method. Implements the absolute of the residing value.
        /// </summary>
        public ElectricConductanceMillisiemensValue Abs()
        {
            return new ElectricConductanceMillisiemensValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this ElectricConductanceMillisiemensValue to an ElectricConductanceValue in the standard unit, if not already in the standard unit.
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            // When the millisiemens unit is not the standard one, the value is converted to
            // siemens.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            else
            {
                // Siemens is the standard target here, so 500 mS becomes 0.5 S.
                return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
            }
        }

        /// <summary>
        /// Converts this ElectricConductanceMillisiemensValue into a ElectricConductanceValue with a specific unit using unit conversion.
        /// </summary>
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            // For example, converting 500 mS to siemens yields 0.5 S, as an
            // ElectricConductanceValue.
            return (ElectricConductanceValue)(DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit));
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the units are checked, not the value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The preferred system is ignored. The type fixes millisiemens, so choosing another unit
        /// cannot be represented.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion Arithmetic and Standard Unit Conversions

        #region Object Overrides

        /// <summary>
        /// Any argument that is not an IDimValue, including null, compares as equal (0). It does
        /// not throw.
        /// </summary>
        public int CompareTo(Object other)
        {
            if (!(other is IDimValue))
                return 0;

            DimValue @this = (DimValue)this;
            // Both sides go through DimValue, so 1000 mS and 1 S are compared by magnitude.
            DimValue otherDimVal = new DimValue((IDimValue)other);

            if (@this < otherDimVal)
                return -1;

            if (@this > otherDimVal)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Whether obj of another type counts as equal depends on DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash comes from the same DimValue that Equals uses, so the two stay consistent.
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Formatting is left to DimValue, with the flag set to true in this and every overload
            // below.
            return ((DimValue)this).ToString(true);
        }
        #endregion Object Overrides

        #region Formattable IConvertible Members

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
        /// Returns the dimensional value as a string without converting the value and unit. The result is not localized.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // The output keeps millisiemens and is culture independent. SerValue writes it and
            // reads it back.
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
            // No preferences are passed, so the defaults of the overload apply.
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
        /// The raw number in millisiemens is returned, so 250 mS gives 250, not 0.25.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Return value, assume value is on general unit (no conversion)
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversion to ElectricConductanceValue keeps millisiemens and does not rescale.
            if (conversionType == typeof(ElectricConductanceValue))
                return (ElectricConductanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface returns a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // This only covers value types registered for a conductance unit. The number is
            // rescaled first, so 250 mS becomes 0.25 for a siemens type.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit2) && unit2.Dimension == Dimension.ElectricConductance)
            {
                var val = DimUnitConverter.Convert((DimValue)this, unit2.Id);

                // The target type needs a public constructor that takes a single double, or
                // Activator fails.
                return Activator.CreateInstance(conversionType, val.Value);
            }

            // Any other target type, such as numeric types other than double, is not supported.
            throw new NotSupportedException();
        }
        #endregion IConvertible Members

        #region Serialization and Deserialization
        /// <summary>
        /// Gets or sets the content string value of the Millisiemens value for serialization as invariant literal.
        /// </summary>
        /// <remarks>This property is the serialization surrogate.</remarks>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The text includes the unit and uses invariant culture, so the number stays readable
            // whatever culture the reader uses.
            get => ToInvariantAsIsString();
            set
            {
                // Reading always uses invariant culture, so the payload does not depend on the
                // current culture. Any conductance unit in the text is accepted.
                var val = DimValue.Parse(value, Dimension.ElectricConductance, System.Globalization.CultureInfo.InvariantCulture, null);

                // The value is rescaled to millisiemens after parsing, so a payload such as "0.005
                // S" is stored as 5.
                Value = val.ConvertTo((DimUnitId)ElectricConductanceUnit.Millisiemens).Value;
            }
        }
        #endregion Serialization and Deserialization

        /// <summary>
        /// This is the same value as the default instance, 0 mS.
        /// </summary>
        public static readonly ElectricConductanceMillisiemensValue Zero = new ElectricConductanceMillisiemensValue(0);
    }
}
