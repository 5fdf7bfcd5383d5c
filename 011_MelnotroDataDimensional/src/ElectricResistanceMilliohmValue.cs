using System;
using System.Globalization;
using System.Text;

using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value of type 'ElectricResistance' measured as 'Milliohm'. Precision: 16-digits.
    /// </summary>
    [Serializable]
    [DataContract (Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistanceMilliohmValueTypeConverter))]
    public struct ElectricResistanceMilliohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <inheritdoc />
        public static implicit operator DimValue(ElectricResistanceMilliohmValue value)
        {
            // The unit id travels with the number, so DimValue arithmetic and comparison see
            // milliohms and not a bare double.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// This method is fast only if the given DimValue belongs to the Dimension.
        /// </summary>
        public static explicit operator ElectricResistanceMilliohmValue(DimValue value)
        {
            // The dimension is checked before any conversion, so a DimValue in any resistance unit
            // is accepted and any other dimension throws InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));

            // The stored number is always in milliohms, whatever unit came in; for example 2 Ω
            // becomes 2000.
            return new ElectricResistanceMilliohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Milliohm).Value);
        }

        public static implicit operator ElectricResistanceValue(ElectricResistanceMilliohmValue value)
        {
            // No numeric conversion happens here; the general resistance value keeps the milliohm
            // unit and the same number.
            return new ElectricResistanceValue(value.Value, value.Unit);
        }

        public static implicit operator ElectricResistanceMilliohmValue(ElectricResistanceValue value)
        {
            // The general value may hold any resistance unit, so it is converted first; for
            // example 0.5 Ω becomes 500.
            return new ElectricResistanceMilliohmValue(value.ConvertTo(ElectricResistanceUnit.Milliohm).Value);
        }

        /// <summary>
        /// The unit is dropped and the number is in milliohms, so a value built from 1 Ω yields
        /// 1000, not 1.
        /// </summary>
        public static implicit operator double(ElectricResistanceMilliohmValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as milliohms, so 3.3 gives 3.3 mΩ, not 3.3 Ω.
        /// </summary>
        public static implicit operator ElectricResistanceMilliohmValue(double value)
        {
            return new ElectricResistanceMilliohmValue(value);
        }

        /// <summary>
        /// Executes an opereration comparing the two values. Currently it ignores small differences in the order of precision.
        /// </summary>
        /// <remarks>
        /// As we use double internally, many mathematical operations are imprecise even if the mathematical result is precise.
        /// 
        /// A simple example:
        /// 0.1mm + 0.05mm = 0.149999999999999998, while the actual answer is 0.15. This is true in both millimeter and inch. 0.05mm + 0.1inch cannot test equal to 0.15mm.
        /// 
        /// When we restrict the domain of accepted values to a reasonable extent this is not too important for us, so although it is theoretically not the right thing to do, we might consider the above result to test to be equal.
        /// 
        /// Apparently this is what every computer program does. 
        /// (as of 2009, Excel fixes this introduces other even more serious issues: 65535 can test not equal to 65535
        /// as the value was calculated.) We shall note that this is a rather 
        /// complicated issue and it is difficult to please all users in this case.
        /// 
        /// There is an accepted way to test these kinds of numbers to test 'almost equal' that tests if the numbers are within some amount of each other. 
        /// If we don't do such a test users will have to avoid intermediate calculations with dupper units or do such a comparison
        /// by themselves, which is error prone and results in relatively unmaintainable code.
        /// </remarks>
        public static bool operator ==(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            // Equality is left to DimValue, so the tolerance described above applies there; no
            // exact double comparison is made in this type.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            // Ordering is also delegated, so it stays consistent with the tolerant equality.
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static ElectricResistanceMilliohmValue operator -(ElectricResistanceMilliohmValue dv)
        {
            // Negation only flips the sign; the unit is fixed by the type, so no DimValue round
            // trip is needed.
            return new ElectricResistanceMilliohmValue(-dv.Value);
        }

        public static ElectricResistanceMilliohmValue operator +(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            // The sum is built as a DimValue and cast back, and the cast rechecks the dimension
            // and converts the result to milliohms.
            return (ElectricResistanceMilliohmValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricResistanceMilliohmValue operator -(ElectricResistanceMilliohmValue left, ElectricResistanceMilliohmValue right)
        {
            return (ElectricResistanceMilliohmValue) ((DimValue) left - (DimValue) right);
        }

        public static ElectricResistanceMilliohmValue operator *(ElectricResistanceMilliohmValue left, double right)
        {
            // Scaling by a plain factor stays in milliohms; for example 4 mΩ * 2.5 = 10 mΩ.
            return new ElectricResistanceMilliohmValue(left.Value * right);
        }

        public static ElectricResistanceMilliohmValue operator *(double left, ElectricResistanceMilliohmValue right)
        {
            return new ElectricResistanceMilliohmValue(left * right.Value);
        }

        /// <summary>
        /// The product with another dimensioned value can have a different dimension, so it is
        /// returned as a general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricResistanceMilliohmValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricResistanceMilliohmValue operator /(ElectricResistanceMilliohmValue left, double right)
        {
            // This is plain double division before wrapping, so a zero divisor follows IEEE rules
            // and gives infinity or NaN.
            return (ElectricResistanceMilliohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricResistanceMilliohmValue right)
        {
            // The number is wrapped as dimensionless, so the quotient has inverse resistance
            // dimension and cannot be returned as this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricResistanceMilliohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, DimUnitId, out DimValue)" />
        public static bool TryParse(string s, out ElectricResistanceMilliohmValue dv)
        {
            // Milliohm is the unit id handed to the parser. On success, the cast below rechecks
            // the dimension and converts to milliohms.
            var result = DimValue.TryParse(s, ElectricResistanceMilliohmUnit.Instance.Id, out var dimValue);

            if (result)
                dv = (ElectricResistanceMilliohmValue) dimValue;
            else
                dv = default(ElectricResistanceMilliohmValue);

            return result;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId, out DimValue)" />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceMilliohmValue dv)
        {
            var result = DimValue.TryParse(s, provider, preferences, ElectricResistanceMilliohmUnit.Instance.Id, out var dimValue);

            if (result)
                dv = (ElectricResistanceMilliohmValue) dimValue;
            else
                dv = default(ElectricResistanceMilliohmValue);

            return result;
        }

        /// <inheritdoc cref="DimValue.Parse(string, DimUnitId)" />
        public static ElectricResistanceMilliohmValue Parse(string s)
        {
            // The cast throws InvalidCastException if the parsed value is not a resistance.
            return (ElectricResistanceMilliohmValue) DimValue.Parse(s, ElectricResistanceMilliohmUnit.Instance.Id);
        }

        /// <inheritdoc cref="DimValue.Parse(string, DimUnitId, IFormatProvider, IDimPreferences)" />
        public static ElectricResistanceMilliohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceMilliohmValue) DimValue.Parse(s, ElectricResistanceMilliohmUnit.Instance.Id, provider, preferences);
        }

        public ElectricResistanceMilliohmValue(double value) : this()
        {
            Value = value;
        }

        /// <inheritdoc cref="DimValue.Parse(string, DimUnitId, IFormatProvider, IDimPreferences)" />
        public ElectricResistanceMilliohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Milliohm, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricResistanceUnit.Milliohm).Value;
        }

        /// <summary>
        /// Zero holds the same number as default(ElectricResistanceMilliohmValue).
        /// </summary>
        public static readonly ElectricResistanceMilliohmValue Zero = new ElectricResistanceMilliohmValue(0d);

        /// <summary>
        /// The value is serialized as invariant text through ToInvariantAsIsString, not as a raw
        /// double, so the stored form does not depend on culture.
        /// </summary>
        [DataMember (Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading uses invariant culture and accepts any resistance unit; the number is
                // converted back to milliohms.
                var dv = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ElectricResistanceUnit.Milliohm).Value;
            }
        }

        /// <inheritdoc />
        public double Value { get; set; }

        /// <inheritdoc />
        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Milliohm;

        /// <summary>
        /// The unit is fixed by the type; only Value varies between instances.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The unit object is looked up in the repository on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <inheritdoc />
        public ElectricResistanceMilliohmValue Abs()
        {
            return new ElectricResistanceMilliohmValue(Math.Abs(Value));
        }

        /// <inheritdoc />
        public ElectricResistanceValue ToStandardUnit()
        {
            // If milliohm is not the standard unit, the value is converted to Ohm; for example 250
            // mΩ becomes 0.25 Ω.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricResistanceValue)this;
            else
                return (ElectricResistanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricResistanceUnit.Ohm);
        }

        /// <summary>
        /// Converts this Dim value to the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <returns>The converted Dim value</returns>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility is decided by the unit, not by the number held.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return
                DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so the same value is returned for any preferred
            // system.
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as 0.
            if (!(other is IDimValue))
                return 0;

            var dv = new DimValue((IDimValue)other);

            // These are DimValue's tolerant operators, so values within tolerance fall through and
            // return 0.
            if ((DimValue)this < dv)
                return -1;

            if ((DimValue)this > dv)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through DimValue, so boxed equality matches the
            // operators.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns the string representation of this value using a defult formatting.
        /// </summary>
        /// <remarks>
        /// Same to Value.ToString(true).
        /// </remarks>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns the string representation of this value formatted with the given format provider and a set of preferences. 
        /// 
        /// Uses a dimension-specific default format.
        /// </summary>
        /// <param name="provider">Format provider used. Typically <see cref="CultureInfo"/>.</param>
        /// <param name="preferences">The dimension-specific preferences object.</param>
        /// <remarks>
        /// Same to Value.ToString(provider, preferences, true).
        /// </remarks>
        /// <returns>The formatted string value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of the value formatted with the given format string and including a unit string.
        /// 
        /// Uses the format provider of the current culture.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <remarks>
        /// Same to Value.ToString(format, true).
        /// </remarks>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns the string representation of the value formatted with the given format provider and formatted with the given format string.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="provider">Format provider.</param>
        /// <remarks>
        /// <para>'pre' format contents written before the value</para>
        /// <para>'suf' format contents written after the value (also after the unit; 'suf' is quite useless in this case)</para>
        /// <para>'val' format contents written as a formatted decimal value</para>
        /// <para>'unit' additional option: the unit string representation is written</para>
        /// 
        /// The 'unit' option is only for this specific overload.
        /// 
        /// Same to Value.ToString(format, provider, true).
        /// </remarks>
        /// <returns>The formatted string value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        ///  Returns the string representation of the value formatted with the given format provider, preferences object and formatted with the given format string.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences">Dimension-specific preferences object.</param>
        /// <remarks>
        /// <para>'pre' format contents written before the value</para>
        /// <para>'suf' format contents written after the value (also after the unit; 'suf' is quite useless in this case)</para>
        /// <para>'val' format contents written as a formatted decimal value</para>
        /// <para>'unit' additional option: the unit string representation is written</para>
        /// 
        /// The 'unit' option is only for this specific overload.
        /// </remarks>
        /// <returns>The formatted string value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of the internal value restricted to a trimmed maximum precision.
        /// 
        /// Does the same what Value.ToInvariantAsIsString does.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // SerValue uses this, so changing its output changes the serialized form.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible

        TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported rather than a primitive type code; only the double, string and
            // ToType conversions below give a result.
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
            // This uses the provider with default preferences and includes the unit.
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
            // This returns the milliohm number without conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricResistanceValue)) return (ElectricResistanceValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            // A request for IDimValue gets a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            // Another registered value type of the same dimension is built through its double
            // constructor from the converted number; for example a microohm type gets 1000 times
            // this value.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.ElectricResistance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, targetUnit.Id).Value);
            else
                throw new NotSupportedException();
        }

        #endregion
    }
}
