using System;
using System.Runtime.Serialization;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a Femtojoule energy dimensional value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(EnergyFemtojouleValueTypeConverter))]
    public struct EnergyFemtojouleValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the Femtojoule energy with no value.
        /// </summary>
        public static readonly EnergyFemtojouleValue Zero = new EnergyFemtojouleValue(0.0);

        /// <summary>
        /// Non-lossy implicit conversion to <see cref="DimValue"/>, no validation.
        /// </summary>
        public static implicit operator DimValue(EnergyFemtojouleValue value)
        {
            // The unit is fixed by the type, so only the number is carried over, tagged with the
            // femtojoule unit id. No scaling happens here.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Lossy explicit conversion from <see cref="DimValue"/>, validation of dimensions.
        /// </summary>
        public static explicit operator EnergyFemtojouleValue(DimValue value)
        {
            // Only the dimension is checked, not the unit. Any energy unit is accepted and
            // rescaled below, so 1 kJ arrives as 1e18 fJ. A value of another dimension throws
            // InvalidCastException rather than having its number reinterpreted.
            if (value.DimUnit.Dimension != Dimension.Energy)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            // The rescaling from the source unit can lose precision or leave the range of a
            // double, which is why this conversion is explicit.
            return new EnergyFemtojouleValue(value.ConvertTo((DimUnitId)EnergyUnit.Femtojoule).Value);
        }

        /// <summary>
        /// Non-lossy implicit conversion to <see cref="EnergyValue"/>, no validation.
        /// </summary>
        public static implicit operator EnergyValue(EnergyFemtojouleValue value)
        {
            // The EnergyValue keeps femtojoule as its unit, so the number is passed on unchanged.
            return new EnergyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Non-lossy implicit conversion from <see cref="EnergyValue"/>, no validation.
        /// </summary>
        public static implicit operator EnergyFemtojouleValue(EnergyValue value)
        {
            // Any energy unit is rescaled into femtojoules first. For example, 2 J becomes 2e15.
            return new EnergyFemtojouleValue(value.ConvertTo(EnergyUnit.Femtojoule).Value);
        }

        /// <summary>
        /// Non-lossy implicit conversion to <see cref="double"/>, no validation.
        /// </summary>
        public static implicit operator double(EnergyFemtojouleValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Lossy implicit conversion from <see cref="double"/>, no validation.
        /// </summary>
        public static implicit operator EnergyFemtojouleValue(double value)
        {
            // The double is taken as femtojoules exactly as it stands. Nothing checks its meaning,
            // so a number meant in joules ends up 1e15 times too small.
            return new EnergyFemtojouleValue(value);
        }

        /// <summary>
        /// Returns true if the two dimensional values are equal.
        /// </summary>
        public static bool operator ==(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            // Equality and all the ordering operators below go through DimValue, so they follow
            // the DimValue comparison rules rather than a plain comparison of doubles.
            return (DimValue) left == right;
        }

        /// <summary>
        /// Returns true if the two dimensional values are unequal.
        /// </summary>
        public static bool operator !=(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (DimValue) left != right;
        }

        /// <summary>
        /// Returns true if left value is less than the right value.
        /// </summary>
        public static bool operator <(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (DimValue) left < right;
        }

        /// <summary>
        /// Returns true if left value is less than or equal to the right value.
        /// </summary>
        public static bool operator <=(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (DimValue) left <= right;
        }

        /// <summary>
        /// Returns true if left value is greater than the right value.
        /// </summary>
        public static bool operator >(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (DimValue) left > right;
        }

        /// <summary>
        /// Returns true if left value is greater than or equal to the right value.
        /// </summary>
        public static bool operator >=(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (DimValue) left >= right;
        }

        /// <summary>
        /// Unary negation.
        /// </summary>
        /// <param name="dv">The dimensional value.</param>
        public static EnergyFemtojouleValue operator -(EnergyFemtojouleValue dv)
        {
            // Only the number changes sign. The unit is fixed by the type, so no conversion is
            // needed.
            return new EnergyFemtojouleValue(-dv.Value);
        }

        /// <summary>
        /// Adds two dimensional values.
        /// Fails if the two operands are incompatible.
        /// </summary>
        public static EnergyFemtojouleValue operator +(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            // The sum is formed in DimValue and cast back, which checks the dimension again and
            // leaves the result in femtojoules.
            return (EnergyFemtojouleValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtracts two dimensional values.
        /// Fails if the two operands are incompatible.
        /// </summary>
        public static EnergyFemtojouleValue operator -(EnergyFemtojouleValue left, EnergyFemtojouleValue right)
        {
            return (EnergyFemtojouleValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplication with an scalar.
        /// </summary>
        public static EnergyFemtojouleValue operator *(EnergyFemtojouleValue left, double right)
        {
            // The scalar touches only the number, so NaN and infinity pass straight through into
            // the result.
            return new EnergyFemtojouleValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication with an scalar.
        /// </summary>
        public static EnergyFemtojouleValue operator *(double left, EnergyFemtojouleValue right)
        {
            return new EnergyFemtojouleValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication with another dimensional value. Fails on NaNs and infinites.
        /// Fails if the values cannot be multiplied.
        /// </summary>
        public static DimValue operator *(EnergyFemtojouleValue left, DimValue right)
        {
            // The dimension of the result depends on the right operand, so a DimValue is returned
            // instead of this type.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Division with an scalar. Fails on NaNs and infinites.
        /// </summary>
        public static EnergyFemtojouleValue operator /(EnergyFemtojouleValue left, double right)
        {
            // The quotient is wrapped and cast back, so it passes through the dimension check of
            // the explicit conversion.
            return (EnergyFemtojouleValue) new DimValue((left.Value / right), (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division with an scalar. Fails on NaNs and infinites.
        /// </summary>
        public static DimValue operator /(double left, EnergyFemtojouleValue right)
        {
            // The scalar is made dimensionless, so the result has the reciprocal of energy as its
            // dimension and cannot be returned as this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Division with another dimensional value. Fails on NaNs and infinites.
        /// Fails if the values cannot be divided.
        /// </summary>
        public static DimValue operator /(EnergyFemtojouleValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Tries to convert the string to a dimensional value, using Femtojoule as the default unit. Ignores global preferences.
        /// </summary>
        public static bool TryParse(string s, out EnergyFemtojouleValue dv)
        {
            DimValue dimValue;
            // Femtojoule is applied only when the text carries no unit. Text in another energy
            // unit is rescaled by the cast below.
            bool success = DimValue.TryParse(s, EnergyFemtojouleUnit.Instance.Id, out dimValue);
            // On failure dv is the default value, whose Value is 0, so callers must check the
            // returned flag rather than the value.
            if (success) 
                dv = (EnergyFemtojouleValue) dimValue;
            else
                dv = new EnergyFemtojouleValue();
            return success;
        }

        /// <summary>
        /// Tries to convert the string to a dimensional value, using Femtojoule as the default unit.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyFemtojouleValue dv)
        {
            DimValue dimValue;
            bool success = DimValue.TryParse(s, provider, preferences, EnergyFemtojouleUnit.Instance.Id, out dimValue);
            if (success)
                dv = (EnergyFemtojouleValue) dimValue;
            else
                dv = new EnergyFemtojouleValue();
            return success;
        }

        /// <summary>
        /// Parses the string to a dimensional value, using Femtojoule as the default unit. Ignores global preferences.
        /// </summary>
        public static EnergyFemtojouleValue Parse(string s)
        {
            // A default unit is passed here, so a bare number is read as femtojoules.
            return (EnergyFemtojouleValue) DimValue.Parse(s, EnergyFemtojouleUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the string to a dimensional value, using Femtojoule as the default unit.
        /// </summary>
        public static EnergyFemtojouleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (EnergyFemtojouleValue) DimValue.Parse(s, EnergyFemtojouleUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructs a new <see cref="EnergyFemtojouleValue"/>.
        /// </summary>
        /// <param name="value">Numeric value without unit.</param>
        public EnergyFemtojouleValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructs a new <see cref="EnergyFemtojouleValue"/>.
        /// </summary>
        /// <param name="s">String containing a numeric value with unit.</param>
        /// <param name="provider">Format provider, may be null.</param>
        /// <param name="preferences">Dimensional preferences, may be null.</param>
        /// <exception cref="ArgumentException">The string does not represent a dimensional value.</exception>
        public EnergyFemtojouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)EnergyUnit.Femtojoule, provider, preferences);
            // The stored value is always in femtojoules, whatever unit the text used. A text
            // meaning 1 kilojoule is stored as 1e18.
            Value = dimValue.ConvertTo((DimUnitId)EnergyUnit.Femtojoule).Value;
        }

        /// <summary>
        /// The numeric value of this dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of this dimensional value.
        /// </summary>
        public EnergyUnit Unit => EnergyUnit.Femtojoule;

        /// <summary>
        /// The dimensional unit identifier of this dimensional value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// The dimensional unit of this dimensional value.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns the absolute value (a non-negative value).
        /// Returns NaN if <see cref="Value"/> is NaN.
        /// </summary>
        public EnergyFemtojouleValue Abs()
        {
            return new EnergyFemtojouleValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the dimensional value into its standard unit representation.
        /// </summary>
        public EnergyValue ToStandardUnit()
        {
            // A standard unit is returned as is. Otherwise the value is converted to joules, so 3
            // fJ becomes 3e-15 J.
            return ((IDimValue) this).DimUnit.IsStandard ? (EnergyValue) this : (EnergyValue) DimUnitConverter.Convert(this, (DimUnitId) EnergyUnit.Joule);
        }

        /// <summary>
        /// Converts the dimensional value into another unit of the same dimension.
        /// </summary>
        public EnergyValue ConvertTo(EnergyUnit unit)
        {
            return (EnergyValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Returns true if the dimensional value can be converted into another unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are compared, and the number plays no part.
            return DimUnitConverter.CanConvert((DimUnitId) this.Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the dimensional value into another unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so preferredSystem is ignored and a boxed copy of
            // this value is returned.
            return this;
        }

        /// <summary>
        /// Compares this instance to a same-dimension <see cref="IDimValue"/> object
        /// and returns an integer that indicates whether this instance is less than, equal to,
        /// or greater than the specified object.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var otherDimValue = new DimValue((IDimValue) other);
            // The other value may be in a different energy unit. The DimValue operators take care
            // of that difference.
            if ((DimValue) this < otherDimValue)
                return -1;
            if ((DimValue) this > otherDimValue)
                return 1;
            return 0;
        }

        /// <summary>
        /// Returns true if <see cref="Value"/> is equal to that of the other instance.
        /// Equality requires the same dimension only, units may differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // This uses the same DimValue as Equals, so the hash stays consistent with equality
            // only as long as DimValue keeps that rule.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Converts the dimensional value to its string representation. Ignores preferences.
        /// </summary>
        public override string ToString()
        {
            // The trailing true is passed by every ToString overload here, and its meaning is
            // defined by DimValue.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Converts the dimensional value to its culture-sensitive string representation.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the dimensional value to its string representation, using the specified format. Ignores preferences.
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Converts the dimensional value to its culture-sensitive string representation, using the specified format.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the dimensional value to its culture-sensitive string representation, using the specified format.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the dimensional value to its invariant string representation, using the unit as provided.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // The value is written with the femtojoule unit and is not converted. SerValue depends
            // on this output to keep the unit in the serialized text.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Returns <see cref="TypeCode.Object"/>.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns a string representation using the specified format provider.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // This goes to the overload with null preferences.
            return ToString(provider);
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported.
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the numeric value without unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Lets Convert.ChangeType reach related types. The known targets are checked first, then
        /// any registered energy type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(EnergyValue))
                return (EnergyValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            // A request for IDimValue is answered with a DimValue, not with this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;

            IDimUnit unit;
            // Any type registered in UnitsByType with the energy dimension is built from the
            // converted number. For example, 5e18 fJ asked for as EnergyKilojouleValue gives 5.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Energy)
            {
                var converted = DimUnitConverter.Convert(this, unit.Id);
                // The target type needs a public constructor taking a single double, or Activator
                // throws.
                return Activator.CreateInstance(conversionType, new object[] { converted.Value });
            }

            // Types of other dimensions and unregistered types end here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialization proxy property.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The unit is written along with the number, so the reader can rescale it on the way
            // back in.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture keeps the decimal separator independent of the machine, and
                // null preferences keep the result dependent on the text alone. Text in any energy
                // unit is accepted and rescaled to femtojoules.
                var pv = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture, null);
                Value = pv.ConvertTo((DimUnitId)EnergyUnit.Femtojoule).Value;
            }
        }
    }
}
