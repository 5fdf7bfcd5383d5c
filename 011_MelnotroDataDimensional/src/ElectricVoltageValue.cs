using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a measured value with any ElectricVoltageUnit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(ElectricVoltageValueTypeConverter))]
    public struct ElectricVoltageValue : IDimValue, IComparable, IFormattable, IConvertible
    {    
        /// <summary>
        /// A zero value in volts.
        /// </summary>
        public static readonly ElectricVoltageValue Zero = new ElectricVoltageValue(0d, ElectricVoltageUnit.Volt);

        /// <summary>
        /// The stored unit travels with the number. Comparison and arithmetic therefore rescale
        /// values in different voltage units, for example 1 kilovolt equals 1000 volts.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Unlike the fixed-unit types, this keeps the source unit as is. The dimension check
        /// guards the later cast of the unit id to ElectricVoltageUnit.
        /// </summary>
        public static explicit operator ElectricVoltageValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));

            // The unit id is cast directly to the enum, which is only meaningful after the
            // dimension check above.
            return new ElectricVoltageValue(value.Value, (ElectricVoltageUnit) value.DimUnitId.UnitId);
        }

        public static bool operator ==(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            // Units are reconciled through DimValue, so values in different units can be equal. A
            // field-wise comparison would differ from this.
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static ElectricVoltageValue operator -(ElectricVoltageValue dv)
        {
            // Negation and scalar multiplication keep the operand's unit. Only the number changes.
            return new ElectricVoltageValue(-dv.Value, dv.Unit);
        }

        public static ElectricVoltageValue operator +(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            // The unit of the result is whatever DimValue addition chooses. Do not assume it
            // matches the left operand.
            return (ElectricVoltageValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricVoltageValue operator -(ElectricVoltageValue left, ElectricVoltageValue right)
        {
            return (ElectricVoltageValue) ((DimValue) left - (DimValue) right);
        }

        public static ElectricVoltageValue operator *(ElectricVoltageValue left, double right)
        {
            return new ElectricVoltageValue(left.Value * right, left.Unit);
        }

        public static ElectricVoltageValue operator *(double left, ElectricVoltageValue right)
        {
            return new ElectricVoltageValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(ElectricVoltageValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static ElectricVoltageValue operator /(ElectricVoltageValue left, double right)
        {
            // Division by 0 follows double rules, giving infinity or NaN. The unit of the dividend
            // is kept.
            return (ElectricVoltageValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, ElectricVoltageValue right)
        {
            // The scalar is wrapped as dimensionless, so the quotient has inverse voltage
            // dimension and cannot be returned as this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(ElectricVoltageValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Tries to parse a string into a voltage value.
        /// </summary>
        public static bool TryParse(string s, out ElectricVoltageValue dv)
        {
            DimValue dimValue;
            // Without a unit hint the parse is bounded by dimension, so text must name a voltage
            // unit or be resolved by DimValue's own defaults. On failure the out value is default.
            var result = DimValue.TryParse(s, Dimension.ElectricVoltage, out dimValue);
            dv = result ? (ElectricVoltageValue) dimValue : default(ElectricVoltageValue);
            return result;
        }

        /// <summary>
        /// Tries to parse a string into a voltage value, using the specified unit when none is given.
        /// </summary>
        public static bool TryParse(string s, ElectricVoltageUnit unit, out ElectricVoltageValue dv)
        {
            DimValue dimValue;
            // The given unit is applied only when the text has none. A unit written in the text
            // takes precedence and is kept.
            var result = DimValue.TryParse(s, (DimUnitId) unit, out dimValue);
            dv = result ? (ElectricVoltageValue) dimValue : default(ElectricVoltageValue);
            return result;
        }

        /// <summary>
        /// Tries to parse a string into a voltage value using the specified format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricVoltage, out dimValue);
            dv = result ? (ElectricVoltageValue) dimValue : default(ElectricVoltageValue);
            return result;
        }

        /// <summary>
        /// Tries to parse a string into a voltage value using the specified format provider, preferences and unit.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricVoltageUnit unit, out ElectricVoltageValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out dimValue);
            dv = result ? (ElectricVoltageValue) dimValue : default(ElectricVoltageValue);
            return result;
        }

        /// <summary>
        /// Parses a string into a voltage value.
        /// </summary>
        public static ElectricVoltageValue Parse(string s)
        {
            return (ElectricVoltageValue) DimValue.Parse(s, Dimension.ElectricVoltage);
        }

        /// <summary>
        /// Parses a string into a voltage value, using the specified unit when none is given.
        /// </summary>
        public static ElectricVoltageValue Parse(string s, ElectricVoltageUnit unit)
        {
            return (ElectricVoltageValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        /// <summary>
        /// Parses a string into a voltage value using the specified format provider and preferences.
        /// </summary>
        public static ElectricVoltageValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricVoltageValue) DimValue.Parse(s, Dimension.ElectricVoltage, provider, preferences);
        }

        /// <summary>
        /// Parses a string into a voltage value using the specified unit, format provider and preferences.
        /// </summary>
        public static ElectricVoltageValue Parse(string s, ElectricVoltageUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricVoltageValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        /// <summary>
        /// Unit is not validated here. A default struct holds the enum's zero value as its unit,
        /// which need not be volts as in Zero.
        /// </summary>
        public ElectricVoltageValue(double value, ElectricVoltageUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// The unit is taken from the text as written. Nothing is normalised, so "5 kV" keeps
        /// kilovolts.
        /// </summary>
        public ElectricVoltageValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, Dimension.ElectricVoltage, provider, preferences);
            Value = dimValue.Value;
            Unit = (ElectricVoltageUnit) dimValue.DimUnitId.UnitId;
        }

        /// <summary>
        /// Specifies the value in the specified Unit. This value is a fixed (non-scalable) number, i.e. it is independent from the 
        /// current system of units. In other words, any explicitly specified value always has a Unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Specifies the Unit of this value.
        /// </summary>
        public ElectricVoltageUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) Unit; } }
        /// <summary>
        /// The repository lookup throws for an unit id that is not registered, which affects every
        /// path that reads DimUnit.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Returns a new dimensioned value equals to the absolute value of this value.
        /// </summary>
        /// <returns>The absolute value of this dimensioned value.</returns>
        public ElectricVoltageValue Abs()
        {
            return new ElectricVoltageValue(System.Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns a new ElectricVoltageValue equivalent to this value converted to the standard unit of its dimension
        /// </summary>
        /// <returns>The same value in standard unit</returns>
        public ElectricVoltageValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as is, which avoids a conversion
            // round trip.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId) ElectricVoltageUnit.Volt);
        }
        /// <summary>
        /// Returns a new ElectricVoltageValue equivalent to this value converted to the specified unit.
        /// </summary>
        /// <param name="unit">The target unit.</param>
        /// <returns>The equivalent ElectricVoltageValue in the specified unit.</returns>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            return (ElectricVoltageValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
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
        /// Unlike the fixed-unit type, this picks a unit for the preferred system, using no profile
        /// and no preferences.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
        }

        /// <summary>
        /// A non-dimensional argument, including null, yields 0, so such values sort as equal to
        /// any voltage.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;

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
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricVoltageValue))
                return this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);   
            
            if (conversionType == typeof(DimValue))
                return (DimValue) this;

            if (conversionType == typeof(IDimValue))
                return (DimValue) this;

            IDimUnit unit;
            // A registered unit-specific voltage type is built through its one-double constructor
            // from the value converted to its unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if (unit.Dimension == Dimension.ElectricVoltage)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Generates serialization string for the value taking into account the current thread culture and the current settings.
        /// </summary>
        /// <returns>
        /// A string representation of this dimensional value.
        /// </returns>
        public override string ToString()
        {
            // Formatting here passes false, or no flag at all, whereas the kiloampere type passes
            // true on every path. Keep each type's ToString overloads consistent with one another.
            return ((DimValue)this).ToString();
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
            return ((DimValue)this).ToString(provider, preferences, false);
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
            return ((DimValue)this).ToString(format, false);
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
            return ((DimValue)this).ToString(format, provider);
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
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Serialized as invariant-culture text carrying its unit, so the unit survives a round
        /// trip and the data does not depend on the reader's culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var dimValue = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, (IDimPreferences) null);
                // The unit is restored exactly as written in the text. No rescaling takes place on
                // read.
                Unit = (ElectricVoltageUnit) dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }
    }
}
