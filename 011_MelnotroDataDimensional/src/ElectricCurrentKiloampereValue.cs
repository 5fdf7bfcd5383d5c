using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a measured value with kiloampere ElectricCurrentUnit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(ElectricCurrentKiloampereValueTypeConverter))]
    public struct ElectricCurrentKiloampereValue : IDimValue, IComparable, IFormattable, IConvertible
    {    
        /// <summary>
        /// A zero value in kiloamperes.
        /// </summary>
        public static readonly ElectricCurrentKiloampereValue Zero = new ElectricCurrentKiloampereValue(0d);

        /// <summary>
        /// Every conversion to DimValue tags the number with the kiloampere unit, so comparison and
        /// arithmetic see the true magnitude rather than the bare double.
        /// </summary>
        public static implicit operator DimValue(ElectricCurrentKiloampereValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail. Any unit of electric current is accepted and rescaled to
        /// kiloamperes, for example 2500 amperes becomes 2.5 kiloamperes.
        /// </summary>
        public static explicit operator ElectricCurrentKiloampereValue(DimValue value)
        {
            // A value of another dimension, such as a voltage, is rejected here rather than being
            // silently reinterpreted as current.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));

            return new ElectricCurrentKiloampereValue(value.ConvertTo((DimUnitId) ElectricCurrentUnit.Kiloampere).Value);
        }

        public static implicit operator ElectricCurrentValue(ElectricCurrentKiloampereValue value)
        {
            return new ElectricCurrentValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit although the source may be in any current unit. The conversion rescales to
        /// kiloamperes, so the number can change, for example 500 milliamperes becomes 0.0005.
        /// </summary>
        public static implicit operator ElectricCurrentKiloampereValue(ElectricCurrentValue value)
        {
            return new ElectricCurrentKiloampereValue(value.ConvertTo(ElectricCurrentUnit.Kiloampere).Value);
        }

        /// <summary>
        /// Yields the bare kiloampere number. Adding this to an ampere count through double
        /// arithmetic would mix scales without any error.
        /// </summary>
        public static implicit operator double(ElectricCurrentKiloampereValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double is always read as kiloamperes, so 1d means 1000 amperes.
        /// </summary>
        public static implicit operator ElectricCurrentKiloampereValue(double value)
        {
            return new ElectricCurrentKiloampereValue(value);
        }

        public static bool operator ==(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            // Equality, ordering and the hash all go through DimValue, so these operators stay
            // consistent with Equals and GetHashCode.
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negation keeps the kiloampere unit and needs no round trip through DimValue.
        /// </summary>
        public static ElectricCurrentKiloampereValue operator -(ElectricCurrentKiloampereValue dv)
        {
            return new ElectricCurrentKiloampereValue(-dv.Value);
        }

        public static ElectricCurrentKiloampereValue operator +(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            // The DimValue sum is cast back, which rescales to kiloamperes and throws
            // InvalidCastException if the result is not an electric current.
            return (ElectricCurrentKiloampereValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricCurrentKiloampereValue operator -(ElectricCurrentKiloampereValue left, ElectricCurrentKiloampereValue right)
        {
            return (ElectricCurrentKiloampereValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling by a plain factor keeps the unit. A factor of 0 gives zero, and NaN or infinity
        /// pass straight through.
        /// </summary>
        public static ElectricCurrentKiloampereValue operator *(ElectricCurrentKiloampereValue left, double right)
        {
            return new ElectricCurrentKiloampereValue(left.Value * right);
        }

        public static ElectricCurrentKiloampereValue operator *(double left, ElectricCurrentKiloampereValue right)
        {
            return new ElectricCurrentKiloampereValue(left * right.Value);
        }

        /// <summary>
        /// The result is a general DimValue because multiplying by another dimension can produce a
        /// different dimension.
        /// </summary>
        public static DimValue operator *(ElectricCurrentKiloampereValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static ElectricCurrentKiloampereValue operator /(ElectricCurrentKiloampereValue left, double right)
        {
            // This goes through DimValue and the checked cast rather than straight to the
            // constructor. Dividing by 0 follows double rules and gives infinity or NaN, not an
            // exception.
            return (ElectricCurrentKiloampereValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, ElectricCurrentKiloampereValue right)
        {
            // The scalar is wrapped as dimensionless, so the quotient has the inverse dimension of
            // current, which is why a DimValue is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(ElectricCurrentKiloampereValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Tries to parse a string into a value in kiloamperes.
        /// </summary>
        public static bool TryParse(string s, out ElectricCurrentKiloampereValue dv)
        {
            // Text without a unit is taken as kiloamperes. On failure the out value is default,
            // which is zero kiloamperes.
            DimValue dimValue;
            var result = DimValue.TryParse(s, ElectricCurrentKiloampereUnit.Instance.Id, out dimValue);
            dv = result ? (ElectricCurrentKiloampereValue) dimValue : default(ElectricCurrentKiloampereValue);
            return result;
        }

        /// <summary>
        /// Tries to parse a string into a value in kiloamperes using the specified format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentKiloampereValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, ElectricCurrentKiloampereUnit.Instance.Id, out dimValue);
            dv = result ? (ElectricCurrentKiloampereValue) dimValue : default(ElectricCurrentKiloampereValue);
            return result;
        }

        /// <summary>
        /// Parses a string into a value in kiloamperes.
        /// </summary>
        public static ElectricCurrentKiloampereValue Parse(string s)
        {
            return (ElectricCurrentKiloampereValue) DimValue.Parse(s, ElectricCurrentKiloampereUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a string into a value in kiloamperes using the specified format provider and preferences.
        /// </summary>
        public static ElectricCurrentKiloampereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // When preferences is null, no special unit preferences apply during parsing.
            return (ElectricCurrentKiloampereValue) DimValue.Parse(s, ElectricCurrentKiloampereUnit.Instance.Id, provider, preferences);
        }

        public ElectricCurrentKiloampereValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Accepts text in any current unit and stores it rescaled to kiloamperes. Unparsable text
        /// throws, unlike TryParse.
        /// </summary>
        public ElectricCurrentKiloampereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Kiloampere, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId) ElectricCurrentUnit.Kiloampere).Value;
        }

        /// <summary>
        /// Specifies the value in the specified Unit. This value is a fixed (non-scalable) number, i.e. it is independent from the 
        /// current system of units. In other words, any explicitly specified value always has a Unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Specifies the Unit of this value.
        /// </summary>
        public ElectricCurrentUnit Unit { get { return ElectricCurrentUnit.Kiloampere; } }

        /// <summary>
        /// Unit is fixed, so both of these always describe kiloamperes.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) Unit; } }
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Returns a new dimensioned value equals to the absolute value of this value.
        /// </summary>
        /// <returns>The absolute value of this dimensioned value.</returns>
        public ElectricCurrentKiloampereValue Abs()
        {
            return new ElectricCurrentKiloampereValue(System.Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new ElectricCurrentValue equivalent to this value converted to the standard unit of its dimension
        /// </summary>
        /// <returns>The same value in standard unit</returns>
        public ElectricCurrentValue ToStandardUnit()
        {
            // The kiloampere unit may or may not be the standard one. When it is not, the value is
            // converted to amperes, and the returned general value then carries the ampere unit.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricCurrentValue)this;

            return (ElectricCurrentValue)DimUnitConverter.Convert(this, (DimUnitId) ElectricCurrentUnit.Ampere);
        }
        /// <summary>
        /// Returns a new ElectricCurrentValue equivalent to this value converted to the specified unit.
        /// </summary>
        /// <param name="unit">The target unit.</param>
        /// <returns>The equivalent ElectricCurrentValue in the specified unit.</returns>
        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit)
        {
            return (ElectricCurrentValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Always returns this value unchanged, because this type cannot hold any unit other than
        /// kiloamperes.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-dimensional argument, including null, compares as equal (0) instead of throwing.
        /// Sorting mixed collections therefore does not fail, but it can order them inconsistently.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;

            // Wrapping the other value lets it be compared in whatever unit it carries. A mismatch
            // of dimension is left to the DimValue comparison.
            var otherDimValue = new DimValue((IDimValue) other);

            if (this < otherDimValue) return -1;
            if (this > otherDimValue) return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        //
        // METHODS IMPLEMENTING IConvertible
        //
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

        /// <summary>
        /// Uses null preferences, so the provider alone decides the culture.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider, (IDimPreferences) null);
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
            return Value;
        }

        /// <summary>
        /// The requested types are tried in order: the general current type, double, DimValue and
        /// IDimValue, and finally any registered unit-specific type of electric current. Any other
        /// type throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCurrentValue))
                return (ElectricCurrentValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);   
            
            if (conversionType == typeof(DimValue))
                return (DimValue) this;

            if (conversionType == typeof(IDimValue))
                return (DimValue) this;

            IDimUnit unit;
            // A unit-specific type is created through a constructor taking one double, given the
            // value converted into that type's unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if (unit.Dimension == Dimension.ElectricCurrent)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Generates serialization string for the value taking into account the current thread culture and the current settings.
        /// </summary>
        /// <returns>
        /// A string representation of this dimensional value.
        /// </returns>
        public override string ToString()
        {
            // The trailing true is passed on every format path of this type, unlike the voltage
            // type. Keep the flag uniform so that all ToString overloads render alike.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// using the specified format provider as specified
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">Preferences used to determine which unit to display. If it's omitted null is used which means no special preferences apply.</param>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        /// <summary>
        /// Generates serialization string for the value taking into account the current thread culture and the current settings.
        /// </summary>
        /// <param name="format">Format string specifier. There are some useful format specifiers:
        /// L - long units;
        /// P - plural units</param>
        /// <returns>
        /// A string representation of this dimensional value.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// using the specified provider as IFormatProvider.
        /// </summary>
        /// <param name="format">Format string. Could be null.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. Could be null.</param>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// using the specified format provider as IFormatProvider and prerences as Preferences.
        /// </summary>
        /// <param name="format">Format string. Could be null.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. Could be null.</param>
        /// <param name="preferences">Preferences used to determine which unit to display. If it's omitted null is used which means no special preferences apply.</param>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Serialization stores text rather than the double. The text is produced with invariant
        /// culture and carries its unit, so the data does not depend on the reader's culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Serialized text in any current unit is accepted and rescaled to kiloamperes, so
                // data written by the general current type also loads here.
                var dimValue = DimValue.Parse(value, Dimension.ElectricCurrent, CultureInfo.InvariantCulture, (IDimPreferences) null);
                Value = dimValue.ConvertTo((DimUnitId) ElectricCurrentUnit.Kiloampere).Value;
            }
        }
    }
}
