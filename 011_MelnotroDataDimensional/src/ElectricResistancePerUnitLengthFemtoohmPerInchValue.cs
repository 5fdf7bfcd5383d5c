using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// An electric resistance per unit length value: femtoohm per inch.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof (ElectricResistancePerUnitLengthFemtoohmPerInchValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthFemtoohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Constants

        /// <summary>
        /// A value of zero femtoohm per inch.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthFemtoohmPerInchValue Zero = new ElectricResistancePerUnitLengthFemtoohmPerInchValue(0d);
        #endregion

        #region Conversions, equality and relational operators

        /// <summary>
        /// The unit travels with the number, so every operator below that goes through DimValue
        /// sees femtoohm per inch rather than a bare double.
        /// </summary>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthFemtoohmPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any unit of the ElectricResistancePerUnitLength dimension is accepted and rescaled.
        /// Other dimensions throw InvalidCastException here, before any conversion is tried.
        /// </summary>
        public static explicit operator ElectricResistancePerUnitLengthFemtoohmPerInchValue(DimValue value)
        {
            // This check is the only guard between a DimValue of any dimension and this type.
            // Subtraction, addition, division and TryParse all rely on it through the cast.
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(String.Format(Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.FemtoohmPerInch).Value);
        }

        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthFemtoohmPerInchValue value)
        {
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Though implicit, this rescales from whatever unit the source holds. A source in ohm per
        /// metre therefore comes out with a different number in femtoohm per inch.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthFemtoohmPerInchValue(ElectricResistancePerUnitLengthValue value)
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(value.ConvertTo(ElectricResistancePerUnitLengthUnit.FemtoohmPerInch).Value);
        }

        public static implicit operator double(ElectricResistancePerUnitLengthFemtoohmPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is taken as femtoohm per inch with no check, so 5.0 becomes 5 fΩ/in. The
        /// reverse operator below drops the unit entirely.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthFemtoohmPerInchValue(double value)
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(value);
        }

        /// <summary>
        /// Equality and ordering are decided by DimValue, not by comparing Value directly. Keep all
        /// six operators routed the same way so they stay consistent with Equals and CompareTo.
        /// </summary>
        public static bool operator ==(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }
        #endregion

        #region Arithmetic operators

        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator -(ElectricResistancePerUnitLengthFemtoohmPerInchValue dv)
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as DimValue and cast back, so the result always comes out in
        /// femtoohm per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator +(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthFemtoohmPerInchValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator -(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthFemtoohmPerInchValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling needs no unit handling, since the factor is dimensionless. For example, 2 fΩ/in
        /// * 3 = 6 fΩ/in.
        /// </summary>
        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator *(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, double right)
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(left.Value * right);
        }

        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator *(double left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(left * right.Value);
        }

        /// <summary>
        /// This returns DimValue because the product generally has another dimension and cannot be
        /// held by this type.
        /// </summary>
        public static DimValue operator * (ElectricResistancePerUnitLengthFemtoohmPerInchValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue operator /(ElectricResistancePerUnitLengthFemtoohmPerInchValue left, double right)
        {
            // The quotient is wrapped in a DimValue of this unit and cast back, so it passes the
            // dimension check unchanged: 6 fΩ/in / 3 = 2 fΩ/in. A zero divisor gives infinity or
            // NaN under double arithmetic rather than an exception.
            return (ElectricResistancePerUnitLengthFemtoohmPerInchValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// A dimensionless number divided by this value has the reciprocal dimension, so the result
        /// can only be returned as DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistancePerUnitLengthFemtoohmPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator / (ElectricResistancePerUnitLengthFemtoohmPerInchValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        #endregion

        #region Parsing and formatting methods

        /// <summary>
        /// Indicates whether a specified string contains a valid value and tries to parse it as such.
        /// If it is not valid, returns <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue.Zero"/>.
        /// The number format of the current system culture is used, and the value is assumed to be in
        /// <see cref="ElectricResistancePerUnitLengthUnit.FemtoohmPerInch"/>
        /// </summary>
        /// <param name="s">The string to validate as an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/>.</param>
        /// <param name="dv">When this method returns, contains an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent to
        /// the value contained in s, if the conversion succeeded, or <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue.Zero"/> if s is not a valid value />.</param>
        /// <returns>true if s is a valid representation of an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/>; otherwise, false.</returns>
        public static bool TryParse (string s, out ElectricResistancePerUnitLengthFemtoohmPerInchValue dv)
        {
            DimValue parsedValue;
            // The unit id is passed along as the unit to assume. The success cast below still
            // re-checks the dimension and throws InvalidCastException on a mismatch.
            bool result = DimValue.TryParse(s, ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance.Id, out parsedValue);
            if (result)
            {
                dv = (ElectricResistancePerUnitLengthFemtoohmPerInchValue)parsedValue;
            }
            else
            {
                // On failure the default struct is returned. Its Value is 0, so it equals Zero.
                dv = new ElectricResistancePerUnitLengthFemtoohmPerInchValue();
            }
            return result;
        }

        /// <summary>
        /// Indicates whether a specified string contains a valid value and tries to parse it as such.
        /// If it is not valid, returns <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue.Zero"/>.
        /// </summary>
        /// <param name="s">The string to validate as an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/>.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> object that supplies culture-specific formatting information about s.</param>
        /// <param name="preferences"><see cref="IDimPreferences"/> used in case the unit cannot be deduced from the
        /// string itself, or null (in that case, <see cref="Melnotro.Data.Dimensional.DimPreferences.SystemDefault"/> is used</param>
        /// <param name="dv">When this method returns, contains an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent to
        /// the value contained in s, if the conversion succeeded, or <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue.Zero"/> if s is not a valid value /></param>
        /// <returns>true if s is a valid representation of an <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/>; otherwise, false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthFemtoohmPerInchValue dv)
        {
            DimValue parsedValue;
            // Provider and preferences are passed through unchanged. Null preferences are left for
            // DimValue to resolve.
            bool result = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance.Id, out parsedValue);
            if (result)
            {
                dv = (ElectricResistancePerUnitLengthFemtoohmPerInchValue) parsedValue;
            }
            else
            {
                dv = new ElectricResistancePerUnitLengthFemtoohmPerInchValue();
            }
            return result;
        }

        /// <summary>
        /// Converts s to <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent.
        /// The number format of the current system culture is used, and the value is assumed to be in
        /// <see cref="ElectricResistancePerUnitLengthUnit.FemtoohmPerInch"/>
        /// </summary>
        /// <param name="s">The string representation of a value to convert.</param>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent to s.</returns>
        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue Parse(string s)
        {
            return (ElectricResistancePerUnitLengthFemtoohmPerInchValue) DimValue.Parse(s, ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string representation of a value to its <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent.
        /// </summary>
        /// <param name="s">The string representation of a value to convert.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
        /// <param name="preferences">Preferences used in case the unit cannot be deduced from the
        /// string itself, or null (in that case, <see cref="Melnotro.Data.Dimensional.DimPreferences.SystemDefault"/> is used</param>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthFemtoohmPerInchValue"/> equivalent to s.</returns>
        public static ElectricResistancePerUnitLengthFemtoohmPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePerUnitLengthFemtoohmPerInchValue) DimValue.Parse(s, ElectricResistancePerUnitLengthFemtoohmPerInchUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a value from a number of femtoohms per inch.
        /// </summary>
        /// <param name="value">The value in femtoohm per inch.</param>
        public ElectricResistancePerUnitLengthFemtoohmPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a value from a string like 3.14fΩ/in
        /// </summary>
        /// <param name="s">The string representation of the value to be converted.</param>
        /// <param name="provider">Optional; may be null.</param>
        /// <param name="preferences">Optional. If null, <see cref="DimPreferences.SystemDefault"/> is used.</param>
        public ElectricResistancePerUnitLengthFemtoohmPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsedValue = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.FemtoohmPerInch, provider, preferences);
            Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.FemtoohmPerInch).Value;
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
            // The unit is fixed by the type and never stored. Only Value is state, so copies of
            // this struct share nothing.
            get { return ElectricResistancePerUnitLengthUnit.FemtoohmPerInch; }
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
            // This throws if the repository has no entry for this unit id, since it uses the
            // indexer rather than a try-lookup.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Data contracts store the value as one invariant string under the name "Value", not as
        /// the double. Renaming this member changes the serialized form.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture keeps reading independent of machine locale. The conversion
                // means data written in another unit of the same dimension is still read
                // correctly.
                DimValue parsedValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.FemtoohmPerInch).Value;
            }
        }
        #endregion

        #region Conversion methods

        /// <summary>
        /// Return a dimensional value equal to the absolute value of this dimensional value
        /// </summary>
        public ElectricResistancePerUnitLengthFemtoohmPerInchValue Abs()
        {
            return new ElectricResistancePerUnitLengthFemtoohmPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Gets the value converted to the standard unit of its dimension.
        /// </summary>
        /// <returns>An <see cref="ElectricResistancePerUnitLengthValue"/> representing the value expressed in <see cref="ElectricResistancePerUnitLengthUnit.OhmPerMetre"/>.</returns>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            // A standard unit is returned without conversion. Otherwise the value goes through
            // DimUnitConverter into ohm per metre.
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
            // The dimUnitId is not checked against the dimension here, so an incompatible target
            // is left to DimUnitConverter.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Explicitly implemented through IDimValue. This type is bound to a single unit, so the value itself is returned.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // preferredSystem is ignored. A fixed-unit value never changes unit.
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
            // Null and non-dimensional objects compare as equal (0) rather than throwing, so sorts
            // mixing such objects put them in no defined order.
            if (!(other is IDimValue))
                return 0;

            // The other value may hold any unit. The comparison goes through DimValue so units are
            // reconciled.
            DimValue otherDimValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDimValue)
                return -1;
            if ((DimValue)this > otherDimValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Delegating both Equals and GetHashCode to DimValue keeps them consistent. Change
            // them together.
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
            // Preferences are left null here, so the default preferences apply.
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
            // The request for IDimValue is answered with a DimValue, not with this struct.
            if (conversionType == typeof (IDimValue))
                return (DimValue)this;
            // try to find a value type with a matching dimension
            IDimUnit unit;
            // The target type must be a registered unit type of the same dimension. Activator then
            // needs a public constructor taking one double in that type's unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.ElectricResistancePerUnitLength)
            {
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, unit.Id).Value});
            }
            // Anything else, including every primitive except double, is unsupported.
            throw new NotSupportedException();
        }
        #endregion
    }
}
