#region Using directives

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

#endregion

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A quantity of amount of substance that is always held in micromoles; only Value is stored,
    /// and the unit is fixed by the type, so any value converted in is rescaled to micromoles
    /// first.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(AmountOfSubstanceMicromolValueTypeConverter))]
    public struct AmountOfSubstanceMicromolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly AmountOfSubstanceMicromolValue Zero = new AmountOfSubstanceMicromolValue(0);

        public static implicit operator DimValue(AmountOfSubstanceMicromolValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Rejects any value whose unit is not of the amount-of-substance dimension, then rescales
        /// it to micromoles, so a value of 2 in millimol becomes 2000 here.
        /// </summary>
        public static explicit operator AmountOfSubstanceMicromolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            return new AmountOfSubstanceMicromolValue(value.ConvertTo((DimUnitId) AmountOfSubstanceUnit.Micromol).Value);
        }

        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceMicromolValue value)
        {
            return new AmountOfSubstanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it rescales: an AmountOfSubstanceValue of 0.5 in mol arrives as
        /// 500000 micromoles, with the usual floating point rounding of the conversion.
        /// </summary>
        public static implicit operator AmountOfSubstanceMicromolValue(AmountOfSubstanceValue value)
        {
            return new AmountOfSubstanceMicromolValue(value.ConvertTo(AmountOfSubstanceUnit.Micromol).Value);
        }

        public static implicit operator double(AmountOfSubstanceMicromolValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as micromoles with no conversion, so 3.0 becomes 3 micromol.
        /// </summary>
        public static implicit operator AmountOfSubstanceMicromolValue(double value)
        {
            return new AmountOfSubstanceMicromolValue(value);
        }

        /// <summary>
        /// Equality and ordering go through DimValue, so their rules for comparing values apply
        /// here rather than a plain comparison of Value.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static AmountOfSubstanceMicromolValue operator -(AmountOfSubstanceMicromolValue dv)
        {
            return new AmountOfSubstanceMicromolValue(-dv.Value);
        }

        /// <summary>
        /// The sum goes through DimValue and back, so the result is always brought back to
        /// micromoles.
        /// </summary>
        public static AmountOfSubstanceMicromolValue operator +(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (AmountOfSubstanceMicromolValue) ((DimValue) left + (DimValue) right);
        }

        public static AmountOfSubstanceMicromolValue operator -(AmountOfSubstanceMicromolValue left, AmountOfSubstanceMicromolValue right)
        {
            return (AmountOfSubstanceMicromolValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, so 4 micromol times 2.5 is 10 micromol.
        /// </summary>
        public static AmountOfSubstanceMicromolValue operator *(AmountOfSubstanceMicromolValue left, double right)
        {
            return new AmountOfSubstanceMicromolValue(left.Value * right);
        }

        public static AmountOfSubstanceMicromolValue operator *(double left, AmountOfSubstanceMicromolValue right)
        {
            return new AmountOfSubstanceMicromolValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value gives a DimValue, because the product is in
        /// general no longer an amount of substance.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceMicromolValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Division by zero follows double rules and gives infinity or NaN, which is then cast back
        /// through DimValue.
        /// </summary>
        public static AmountOfSubstanceMicromolValue operator /(AmountOfSubstanceMicromolValue left, double right)
        {
            DimValue dv = new DimValue(left.Value / right, (DimUnitId) left.Unit);
            return (AmountOfSubstanceMicromolValue) dv;
        }

        /// <summary>
        /// The number is wrapped as a dimensionless value so the quotient has the inverse
        /// dimension; the result therefore stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceMicromolValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(AmountOfSubstanceMicromolValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Text without a unit is read as micromoles; text with another compatible unit is
        /// converted by the cast. On failure dv is the default, which is zero micromoles.
        /// </summary>
        public static bool TryParse(string s, out AmountOfSubstanceMicromolValue dv)
        {
            DimValue dv2;
            // The cast after a successful parse still throws InvalidCastException if the parsed
            // text carries a unit of another dimension.
            if (DimValue.TryParse(s, AmountOfSubstanceMicromolUnit.Instance.Id, out dv2))
            {
                dv = (AmountOfSubstanceMicromolValue) dv2;
                return true;
            }
            dv = default(AmountOfSubstanceMicromolValue);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceMicromolValue dv)
        {
            DimValue dv2;
            if (DimValue.TryParse(s, provider, preferences, AmountOfSubstanceMicromolUnit.Instance.Id, out dv2))
            {
                dv = (AmountOfSubstanceMicromolValue) dv2;
                return true;
            }
            dv = default(AmountOfSubstanceMicromolValue);
            return false;
        }

        public static AmountOfSubstanceMicromolValue Parse(string s)
        {
            return (AmountOfSubstanceMicromolValue) DimValue.Parse(s, AmountOfSubstanceMicromolUnit.Instance.Id);
        }

        /// <summary>
        /// Unlike TryParse, the provider and preferences come before the default unit in the
        /// DimValue call, so the order of these arguments differs between the two overloads.
        /// </summary>
        public static AmountOfSubstanceMicromolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceMicromolValue) DimValue.Parse(s, AmountOfSubstanceMicromolUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">The value.</param>
        public AmountOfSubstanceMicromolValue(double value) : this()
        {
            Value = value;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="s">A string to parse.</param>
        /// <param name="provider">The format provider; null is invariant.</param>
        /// <param name="preferences">The default preferences; null is default.</param>
        public AmountOfSubstanceMicromolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Micromol, provider, preferences);
            Value = dv.ConvertTo((DimUnitId) AmountOfSubstanceUnit.Micromol).Value;
        }

        /// <summary>
        /// The value in dimensional unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The dimensional unit.
        /// </summary>
        public AmountOfSubstanceUnit Unit
        {
            // Fixed by the type; it never depends on the stored value.
            get { return AmountOfSubstanceUnit.Micromol; }
        }

        /// <summary>
        /// The object used for serialization of dimensional unit to and from XML.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading accepts any amount-of-substance unit and rescales, so data written by a
                // value in another unit is read correctly.
                var dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId) AmountOfSubstanceUnit.Micromol).Value;
            }
        }

        /// <summary>
        /// The dimensional unit.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the unit up in the repository each time; the micromol unit must be registered
            // there or this lookup fails.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Returns Math.Abs(value) in the same unit.
        /// </summary>
        /// <returns></returns>
        public AmountOfSubstanceMicromolValue Abs()
        {
            return new AmountOfSubstanceMicromolValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to the standard unit of dimension.
        /// </summary>
        /// <returns></returns>
        public AmountOfSubstanceValue ToStandardUnit()
        {
            // Returns the value unchanged when micromol is itself the standard unit; otherwise it
            // converts to mol.
            if (((IDimValue) this).DimUnit.IsStandard)
                return (AmountOfSubstanceValue) this;
            return (AmountOfSubstanceValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) AmountOfSubstanceUnit.Mol);
        }

        /// <summary>
        /// Converts the value to a requested unit.
        /// If the requested unit does not have a compatible dimension
        /// an exception is thrown.
        /// </summary>
        /// <param name="unit">The requested unit.</param>
        /// <returns></returns>
        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit)
        {
            return (AmountOfSubstanceValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by the type, so no other unit is ever chosen and the preferred system
        /// is ignored.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Compares this instance to a specified dimensional
        /// value and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">A dimensional value.</param>
        /// <returns></returns>
        /// <remarks>Incorrectly typed value is considered zero.</remarks>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var o = new DimValue((IDimValue) other);
            if ((DimValue) this < o)
                return -1;
            if ((DimValue) this > o)
                return +1;
            return 0;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified DimValue value.
        /// </summary>
        /// <param name="obj">A DimValue value to compare to this instance.</param>
        /// <returns>true if obj has the same value as this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        #region Formatting

        /// <summary>
        /// Converts the value of the current DimValue object to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        /// <remarks>This method uses invariant culture for formatting. It always rounds,
        /// never truncates.</remarks>
        public override string ToString()
        {
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Converts the value of the current DimValue object to its equivalent string representation.
        /// </summary>
        /// <param name="provider">A format provider to use or null for invariant culture.</param>
        /// <param name="preferences">A DimPreferences object to use or null for default.</param>
        /// <returns>The string representation of the value of this instance.</returns>
        /// <remarks>This method always rounds, never truncates.</remarks>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current DimValue object to its equivalent string representation
        /// using the specified format.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <returns>The string representation of the value of this instance.</returns>
        /// <remarks>This method uses invariant culture for formatting. It always rounds, never truncates.</remarks>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Converts the value of the current DimValue object to its equivalent string representation
        /// using the specified culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. May be null.</param>
        /// <returns></returns>
        /// <remarks>This method uses invariant culture if provider is null for formatting.
        /// It always rounds, never truncates.</remarks>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the value of the current DimValue object to its equivalent string representation
        /// using the specified culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information. May be null.</param>
        /// <param name="preferences">A DimPreferences object to use or null for default.</param>
        /// <returns></returns>
        /// <remarks>This method uses invariant culture if provider is null for formatting.
        /// It always rounds, never truncates.</remarks>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the value in its invariant as-is string representation.
        /// </summary>
        /// <returns></returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        /// <summary>
        /// Object because the type has no matching primitive type code; only the double, string and
        /// listed ToType targets are supported.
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

        /// <summary>
        /// Targets are tried in order: the general amount type, double, DimValue and IDimValue,
        /// then any value type of the same dimension registered by type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AmountOfSubstanceValue))
                return (AmountOfSubstanceValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            IDimUnit unit;
            // The target type must take its numeric value as a single double constructor argument,
            // in its own unit, for CreateInstance to succeed.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.AmountOfSubstance)
                // ReSharper disable once PossiblyMistakenUseOfParamsMethod
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            throw new NotSupportedException();
        }

        #endregion
    }
}
