using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// An electric resistance per unit length value: kiloohm per inch.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof (ElectricResistancePerUnitLengthKiloohmPerInchValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthKiloohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Constants

        /// <summary>
        /// A value of zero kiloohm per inch.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthKiloohmPerInchValue Zero = new ElectricResistancePerUnitLengthKiloohmPerInchValue(0d);
        #endregion

        #region Conversions, equality and relational operators

        /// <summary>
        /// The unit travels with the number, so operators routed through DimValue see kiloohm per
        /// inch rather than a bare double.
        /// </summary>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthKiloohmPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any unit of the ElectricResistancePerUnitLength dimension is accepted and rescaled into
        /// kiloohm per inch. Other dimensions throw InvalidCastException.
        /// </summary>
        public static explicit operator ElectricResistancePerUnitLengthKiloohmPerInchValue(DimValue value)
        {
            // Addition, subtraction, division and the parse methods all reach this check through
            // the cast back to this type.
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(String.Format(Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.KiloohmPerInch).Value);
        }

        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthKiloohmPerInchValue value)
        {
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Though implicit, this rescales from the source unit. A value in femtoohm per inch yields
        /// a much smaller number here.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthKiloohmPerInchValue(ElectricResistancePerUnitLengthValue value)
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(value.ConvertTo(ElectricResistancePerUnitLengthUnit.KiloohmPerInch).Value);
        }

        public static implicit operator double(ElectricResistancePerUnitLengthKiloohmPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is read as kiloohm per inch with no check, so 2.5 becomes 2.5 kΩ/in.
        /// Converting back to double discards the unit.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthKiloohmPerInchValue(double value)
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(value);
        }

        /// <summary>
        /// All comparisons go through DimValue. Keep them routed the same way as Equals and
        /// CompareTo so the results agree.
        /// </summary>
        public static bool operator ==(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }
        #endregion

        #region Arithmetic operators

        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator -(ElectricResistancePerUnitLengthKiloohmPerInchValue dv)
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as DimValue and cast back, so the result is always in kiloohm per
        /// inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator +(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthKiloohmPerInchValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator -(ElectricResistancePerUnitLengthKiloohmPerInchValue left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthKiloohmPerInchValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// The factor is dimensionless, so only the number changes. For example, 4 kΩ/in * 0.5 = 2
        /// kΩ/in.
        /// </summary>
        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator *(ElectricResistancePerUnitLengthKiloohmPerInchValue left, double right)
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(left.Value * right);
        }

        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator *(double left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(left * right.Value);
        }

        /// <summary>
        /// The product usually has a different dimension, so it is returned as DimValue.
        /// </summary>
        public static DimValue operator * (ElectricResistancePerUnitLengthKiloohmPerInchValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static ElectricResistancePerUnitLengthKiloohmPerInchValue operator /(ElectricResistancePerUnitLengthKiloohmPerInchValue left, double right)
        {
            // The quotient is wrapped in this unit and cast back through the dimension check: 9
            // kΩ/in / 3 = 3 kΩ/in. Dividing by zero follows double rules and yields infinity or
            // NaN without throwing.
            return (ElectricResistancePerUnitLengthKiloohmPerInchValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, ElectricResistancePerUnitLengthKiloohmPerInchValue right)
        {
            // The result has the reciprocal dimension, which this type cannot represent.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator / (ElectricResistancePerUnitLengthKiloohmPerInchValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        #endregion

        #region Parsing and formatting methods

        /// <summary>
        /// Indicates whether a specified string contains a valid value and tries to parse it as such.
        /// If it is not valid, returns <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue.Zero"/>.
        /// The number format of the current system culture is used, and the value is assumed to be in
        /// <see cref="ElectricResistancePerUnitLengthUnit.KiloohmPerInch"/>
        /// </summary>
        /// <param name="s">The string to validate as an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/>.</param>
        /// <param name="dv">When this method returns, contains an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent to
        /// the value contained in s, if the conversion succeeded, or <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue.Zero"/> if s is not a valid value /></param>
        /// <returns>true if s is a valid representation of an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/>; otherwise, false.</returns>
        public static bool TryParse (string s, out ElectricResistancePerUnitLengthKiloohmPerInchValue dv)
        {
            DimValue parsedValue;
            // The unit id serves as the assumed unit. A successful parse is still cast with a
            // dimension check that can throw.
            bool result = DimValue.TryParse(s, ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance.Id, out parsedValue);
            if (result)
            {
                dv = (ElectricResistancePerUnitLengthKiloohmPerInchValue)parsedValue;
            }
            else
            {
                // The failure result is the default struct, whose Value is 0, equal to Zero.
                dv = new ElectricResistancePerUnitLengthKiloohmPerInchValue();
            }
            return result;
        }

        /// <summary>
        /// Indicates whether a specified string contains a valid value and tries to parse it as such.
        /// If it is not valid, returns <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue.Zero"/>.
        /// </summary>
        /// <param name="s">The string to validate as an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/>.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> object that supplies culture-specific formatting information about s.</param>
        /// <param name="preferences"><see cref="IDimPreferences"/> used in case the unit cannot be deduced from the
        /// string itself, or null (in that case, <see cref="Melnotro.Data.Dimensional.DimPreferences.SystemDefault"/> is used</param>
        /// <param name="dv">When this method returns, contains an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent to
        /// the value contained in s, if the conversion succeeded, or <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue.Zero"/> if s is not a valid value /></param>
        /// <returns>true if s is a valid representation of an <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/>; otherwise, false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthKiloohmPerInchValue dv)
        {
            DimValue parsedValue;
            // Null preferences are passed on as given, for DimValue to resolve.
            bool result = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance.Id, out parsedValue);
            if (result)
            {
                dv = (ElectricResistancePerUnitLengthKiloohmPerInchValue) parsedValue;
            }
            else
            {
                dv = new ElectricResistancePerUnitLengthKiloohmPerInchValue();
            }
            return result;
        }

        /// <summary>
        /// Converts s to <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent.
        /// The number format of the current system culture is used, and the value is assumed to be in
        /// <see cref="ElectricResistancePerUnitLengthUnit.KiloohmPerInch"/>
        /// </summary>
        /// <param name="s">The string representation of a value to convert.</param>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent to s.</returns>
        public static ElectricResistancePerUnitLengthKiloohmPerInchValue Parse(string s)
        {
            return (ElectricResistancePerUnitLengthKiloohmPerInchValue) DimValue.Parse(s, ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string representation of a value to its <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent.
        /// </summary>
        /// <param name="s">The string representation of a value to convert.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
        /// <param name="preferences">Preferences used in case the unit cannot be deduced from the
        /// string itself, or null (in that case, <see cref="Melnotro.Data.Dimensional.DimPreferences.SystemDefault"/> is used</param>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthKiloohmPerInchValue"/> equivalent to s.</returns>
        public static ElectricResistancePerUnitLengthKiloohmPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePerUnitLengthKiloohmPerInchValue) DimValue.Parse(s, ElectricResistancePerUnitLengthKiloohmPerInchUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a value from a number of kiloohms per inch.
        /// </summary>
        /// <param name="value">The value in kiloohm per inch.</param>
        public ElectricResistancePerUnitLengthKiloohmPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a value from a string like 3.14kΩ/in
        /// </summary>
        /// <param name="s">The string representation of the value to be converted.</param>
        /// <param name="provider">Optional; may be null.</param>
        /// <param name="preferences">Optional. If null, <see cref="DimPreferences.SystemDefault"/> is used.</param>
        public ElectricResistancePerUnitLengthKiloohmPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsedValue = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.KiloohmPerInch, provider, preferences);
            Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.KiloohmPerInch).Value;
        }
        #endregion

        #region Implementation of IDimValue

        /// <summary>
        /// Gets or sets the value in <see cref="Unit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of the value.
        /// </summary>
        public ElectricResistancePerUnitLengthUnit Unit
        {
            // The unit comes from the type alone. Only Value is stored.
            get { return ElectricResistancePerUnitLengthUnit.KiloohmPerInch; }
        }

        /// <summary>
        /// Explicitly implemented through IDimValue. Use the Unit property if you're working with objects of this type directly
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        /// <summary>
        /// Explicitly implemented through IDimValue. Use the Unit property if you're working with objects of this type directly
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            // The indexer throws if this unit id is not registered.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Serialized as an invariant string under "Value" rather than as a raw double. Renaming or
        /// retyping this member alters the stored form.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture makes reading locale-independent. Conversion lets stored
                // strings in another unit of this dimension load correctly.
                DimValue parsedValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.KiloohmPerInch).Value;
            }
        }
        #endregion

        #region Conversion methods

        /// <summary>
        /// Return a dimensional value equal to the absolute value of this dimensional value
        /// </summary>
        public ElectricResistancePerUnitLengthKiloohmPerInchValue Abs()
        {
            return new ElectricResistancePerUnitLengthKiloohmPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Gets the value converted to the standard unit of its dimension.
        /// </summary>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthValue"/> representing the value expressed in <see cref="ElectricResistancePerUnitLengthUnit.OhmPerMetre"/>.</returns>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            // A standard unit is returned as is. Any other unit is converted to ohm per metre.
            return ((IDimValue)this).DimUnit.IsStandard ? (ElectricResistancePerUnitLengthValue)this :
                (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// Converts the value to the specified unit.
        /// </summary>
        /// <param name="unit">The unit in which the return value will be expressed.</param>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthValue"/> representing the value converted to the specified unit.</returns>
        /// <exception cref="NotSupportedException">If the conversion is not supported.</exception>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
        {
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Can tell if a conversion is possible between the unit of this and another given unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit for conversion.</param>
        /// <returns>True if the conversion can be performed; else false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Explicitly implemented through IDimValue. Use ConvertTo if you're working with objects of this type directly.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The target unit is not checked for dimension here. DimUnitConverter decides whether
            // the conversion is possible.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Explicitly implemented through IDimValue. This type is bound to a single unit, so the value itself is returned.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system has no effect, because this type is tied to one unit.
            return this;
        }
        #endregion

        #region Object overrides

        /// <summary>
        /// Compares to objects of type <see cref="IDimValue"/>
        /// </summary>
        /// <param name="other">The object to compare to.
        /// If <paramref name="other"/> is not of type <see cref="IDimValue"/>, 0 will be returned.</param>
        /// <returns>-1 if this value is smaller, 1 if it is greater, otherwise 0.</returns>
        public int CompareTo(object other)
        {
            // Null and non-dimensional objects yield 0 instead of an exception, which makes them
            // tie with everything.
            if (!(other is IDimValue))
                return 0;

            // The other value may hold any unit. DimValue comparison reconciles the units.
            DimValue otherDimValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDimValue)
                return -1;
            if ((DimValue)this > otherDimValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both defer to DimValue and must change together.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible implementation

        /// <summary>
        /// Returns TypeCode.Object, because the Value property is not bound to a certain standard PCL type
        /// </summary>
        /// <returns></returns>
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
            // No preferences are given, so the default preferences apply.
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
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof (ElectricResistancePerUnitLengthValue))
                return (ElectricResistancePerUnitLengthValue)this;
            if (conversionType == typeof (double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof (DimValue))
                return (DimValue)this;
            // The request for IDimValue is answered with a DimValue instead of this struct.
            if (conversionType == typeof (IDimValue))
                return (DimValue)this;
            // try to find a value type with a matching dimension
            IDimUnit unit;
            // Only registered unit types of the same dimension qualify. Activator requires a
            // public constructor taking a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.ElectricResistancePerUnitLength)
            {
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, unit.Id).Value});
            }
            // All other targets, including primitives besides double, are unsupported.
            throw new NotSupportedException();
        }
        #endregion
    }
}
