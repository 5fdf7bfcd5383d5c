using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Stores conductance only in siemens: Value is always a number of siemens, and Unit is fixed,
    /// so the unit is never part of the stored state. A default instance holds 0 S.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductanceSiemensValueTypeConverter))]
    public struct ElectricConductanceSiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {

        #region Operators

        /// <summary>
        /// Converts a ElectricConductanceSiemensValue into a DimValue.
        /// </summary>
        public static implicit operator DimValue(ElectricConductanceSiemensValue value)
        {
            // The fixed unit is attached here. Most comparisons and arithmetic below pass through
            // this conversion, so they rely on this unit id being the right one.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a DimValue into a ElectricConductanceSiemensValue using value conversion.
        /// </summary>
        public static explicit operator ElectricConductanceSiemensValue(DimValue value)
        {
            // Only electric conductance may be cast; any other dimension throws
            // InvalidCastException rather than reinterpreting the number. A conductance in another
            // unit is rescaled, so 5 mS becomes Value 0.005.
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
            else
                return new ElectricConductanceSiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Siemens).Value);
        }

        /// <summary>
        /// Converts a ElectricConductanceSiemensValue into a ElectricConductanceValue.
        /// </summary>
        public static implicit operator ElectricConductanceValue(ElectricConductanceSiemensValue value)
        {
            // The number and unit are passed unchanged, so the result keeps siemens as its unit.
            return new ElectricConductanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a ElectricConductanceValue into a ElectricConductanceSiemensValue using standard unit value conversion.
        /// </summary>
        public static implicit operator ElectricConductanceSiemensValue(ElectricConductanceValue value)
        {
            // The source may carry any conductance unit. It is rescaled to siemens before being
            // stored, because Value has no unit of its own.
            return new ElectricConductanceSiemensValue(value.ConvertTo(ElectricConductanceUnit.Siemens).Value);
        }

        /// <summary>
        /// Converts a ElectricConductanceSiemensValue into a double by outputting the value as is.
        /// </summary>
        public static implicit operator double(ElectricConductanceSiemensValue value)
        {
            // Returns the raw number in siemens with no scaling. A round trip through double into
            // a type of another unit would reinterpret the number in that unit.
            return value.Value;
        }

        /// <summary>
        /// Converts a double into a ElectricConductanceSiemensValue by interpreting the value as is.
        /// </summary>
        public static implicit operator ElectricConductanceSiemensValue(double value)
        {
            // The double is taken as siemens as it stands, so 2.5 becomes 2.5 S.
            return new ElectricConductanceSiemensValue(value);
        }

        /// <summary>
        /// Equality is left to DimValue, with both sides first lifted into it.
        /// </summary>
        public static bool operator ==(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        ///// <summary>
        ///// Less-than operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator <(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            // Ordering is left to DimValue, so these operators agree with CompareTo.
            return ((DimValue)left) < ((DimValue)right);
        }

        ///// <summary>
        ///// Less-than-or-equal-to operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator <=(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        ///// <summary>
        ///// Greater-than operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator >(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        ///// <summary>
        ///// Greater-than-or-equal-to operator. Implements the value comparision of the operand value.
        ///// </summary>
        public static bool operator >=(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation operator. Implements the unary negation of the value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator -(ElectricConductanceSiemensValue dv)
        {
            // Negation keeps the unit, so no conversion is needed here.
            return new ElectricConductanceSiemensValue(-dv.Value);
        }

        /// <summary>
        /// Addition operator. Implements the addition of the residing value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator +(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            // The sum is computed by DimValue and cast back. That cast checks the dimension and
            // rescales the result to siemens.
            return (ElectricConductanceSiemensValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtraction operator. Implements the subtraction of the residing value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator -(ElectricConductanceSiemensValue left, ElectricConductanceSiemensValue right)
        {
            return (ElectricConductanceSiemensValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication with double operator. Implements the multiplication of the residing value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator *(ElectricConductanceSiemensValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the Value is multiplied directly.
            return new ElectricConductanceSiemensValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication with double operator. Implements the multiplication of the residing value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator *(double left, ElectricConductanceSiemensValue right)
        {
            return new ElectricConductanceSiemensValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication operator, result in a (different unit) DimValue.
        /// </summary>
        public static DimValue operator *(ElectricConductanceSiemensValue left, DimValue right)
        {
            // The result is a general DimValue, because the product of two quantities may have a
            // different dimension.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division with double operator. Implements the division with the residing value.
        /// </summary>
        public static ElectricConductanceSiemensValue operator /(ElectricConductanceSiemensValue left, double right)
        {
            // Division by zero follows double rules and gives an infinity or NaN; it does not
            // throw.
            return (ElectricConductanceSiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division with double operator. Implements the division with the double value.
        /// </summary>
        public static DimValue operator /(double left, ElectricConductanceSiemensValue right)
        {
            // The number is treated as dimensionless, so the result is a reciprocal of
            // conductance, not a conductance. For example, 1 / 2 S gives 0.5 of the inverse unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator, result in a (different unit) DimValue.
        /// </summary>
        public static DimValue operator /(ElectricConductanceSiemensValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        #endregion Operators

        #region Formatting and Parsing

        /// <summary>
        /// Try to parse Siemens from a string. <remarks> Any value can be parsed, this method will try to guess in same cases the unit
        /// based on the value. For instance "1e-3", will be interpreted as 1e-3, assuming the default unit. "1 mS" will be parsed
        /// as Siemens value of the corresponding unit value (for instance 1e-3), because the unit can be detected.</remarks></summary>
        /// <param name="s">Input value in string format</param>
        /// <param name="dv">Parsed Siemens value</param>
        /// <returns>True when the value was parsed correctly.</returns>
        public static bool TryParse(string s, out ElectricConductanceSiemensValue dv)
        {
            DimValue value;
            // Siemens is the fallback unit, used when the text names none. So "0.2" parses as 0.2
            // S, while "1 mS" is detected and stored as 0.001.
            bool result = DimValue.TryParse(s, ElectricConductanceSiemensUnit.Instance.Id, out value);

            // A failed parse still assigns dv, using the default value of 0 S, so callers must
            // check the return value.
            if (result)
                dv = (ElectricConductanceSiemensValue)value;
            else
                dv = new ElectricConductanceSiemensValue();

            return result;
        }

        /// <summary>
        /// Try to parse a string into a value.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">Format Provider.</param>
        /// <param name="preferences">Dimensional preferences.</param>
        /// <param name="dv">Parsed Siemens value</param>
        /// <returns>True when the value was parsed correctly.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceSiemensValue dv)
        {
            DimValue value;
            // As in the overload without a provider, but using the given culture and preferences
            // for the text.
            bool result = DimValue.TryParse(s, provider, preferences, ElectricConductanceSiemensUnit.Instance.Id, out value);

            if (result)
                dv = (ElectricConductanceSiemensValue)value;
            else
                dv = new ElectricConductanceSiemensValue();

            return result;
        }

        /// <summary>
        /// Parse a Siemens from a string.
        /// </summary>
        public static ElectricConductanceSiemensValue Parse(string s)
        {
            // Unlike TryParse, invalid text or a unit of another dimension raises an exception,
            // either from parsing or from the cast.
            return (ElectricConductanceSiemensValue)DimValue.Parse(s, ElectricConductanceSiemensUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a Siemens from a string.
        /// </summary>
        public static ElectricConductanceSiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductanceSiemensValue)DimValue.Parse(s, ElectricConductanceSiemensUnit.Instance.Id, provider, preferences);
        }
        #endregion Formatting and Parsing

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricConductanceSiemensValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public ElectricConductanceSiemensValue(double value)
        {
            // The number is taken as siemens, with no conversion.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricConductanceSiemensValue"/> struct.
        /// </summary>
        /// <param name="s">The s to parse the value in string format.</param>
        /// <param name="provider">The format Provider(ie inFormatProvider).</param>
        /// <param name="preferences">Dimensional preferences (ie InDimPreferences.</param>
        /// <remarks>Default values are used when parameter values are omitted.
        /// Provider will be null, and preferences will be the default implementation of <see cref="IDimPreferences"/>.
        /// </remarks>
        public ElectricConductanceSiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Siemens, provider, preferences);

            // For example, "250 mS" is stored as 0.25.
            Value = value.ConvertTo((DimUnitId)ElectricConductanceUnit.Siemens).Value;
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
                return ElectricConductanceUnit.Siemens;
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
        public ElectricConductanceSiemensValue Abs()
        {
            return new ElectricConductanceSiemensValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this ElectricConductanceSiemensValue to an ElectricConductanceValue in the standard unit, if not already in the standard unit.
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            // Siemens is the unit targeted by the else branch, so when the unit counts as
            // standard, no conversion is needed and the value is returned as it is.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            else
            {
                // The result is in siemens, since that is the target of this conversion.
                return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
            }
        }

        /// <summary>
        /// Converts this ElectricConductanceSiemensValue into a ElectricConductanceValue with a specific unit using unit conversion.
        /// </summary>
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            // For example, converting 0.5 S to millisiemens yields 500 mS, as an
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
        /// The preferred system is ignored. The unit is fixed by the type, so choosing another unit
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
            // Both sides go through DimValue, so values in different units of the same dimension
            // are compared by magnitude.
            DimValue otherDimVal = new DimValue((IDimValue)other);

            if (@this < otherDimVal)
                return -1;

            if (@this > otherDimVal)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // The comparison is made as a DimValue, so whether obj of another type counts as equal
            // depends on DimValue.Equals.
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
            // The output keeps siemens and is culture independent. SerValue writes it and reads it
            // back.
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
        /// The raw number in siemens is returned, so 0.25 S gives 0.25.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Return value, assume value is on general unit (no conversion)
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversion to ElectricConductanceValue keeps siemens and does not rescale.
            if (conversionType == typeof(ElectricConductanceValue))
                return (ElectricConductanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface returns a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // This only covers value types that are registered for a conductance unit. The number
            // is rescaled to that unit first, so 0.25 S becomes 250 for a millisiemens type.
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
        /// Gets or sets the content string value of the Siemens value for serialization as invariant literal.
        /// </summary>
        /// <remarks>This property is the serialization surrogate.</remarks>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The text includes the unit and uses invariant culture, so the number in the stream
            // stays readable whatever culture the reader uses.
            get => ToInvariantAsIsString();
            set
            {
                // Reading always uses invariant culture, so the payload does not depend on the
                // current culture. Any conductance unit in the text is accepted.
                var val = DimValue.Parse(value, Dimension.ElectricConductance, System.Globalization.CultureInfo.InvariantCulture, null);

                // The value is rescaled to siemens after parsing, so a payload such as "5 mS" is
                // stored as 0.005.
                Value = val.ConvertTo((DimUnitId)ElectricConductanceUnit.Siemens).Value;
            }
        }
        #endregion Serialization and Deserialization

        /// <summary>
        /// This is the same value as the default instance, 0 S.
        /// </summary>
        public static readonly ElectricConductanceSiemensValue Zero = new ElectricConductanceSiemensValue(0);
    }
}
