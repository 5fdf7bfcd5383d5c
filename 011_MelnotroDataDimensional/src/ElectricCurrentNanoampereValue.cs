using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Specialized value for electric current in nanoampere.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCurrentNanoampereValueTypeConverter))]
    [Serializable]
    public struct ElectricCurrentNanoampereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>New instance of <see cref="DimValue"/>.</returns>
        public static implicit operator DimValue(ElectricCurrentNanoampereValue value)
        {
            // The unit travels with the number, so code that takes a DimValue can later convert
            // it, for example 1500 nA to 1.5 µA.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit conversion from <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <exception cref="InvalidCastException">Thrown if the conversion fails.</exception>
        public static explicit operator ElectricCurrentNanoampereValue(DimValue value)
        {
            // Checks the dimension first, so a value of another dimension fails with
            // InvalidCastException and never reaches a unit conversion.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
            // Any electric current unit is accepted and rescaled to nanoamperes; for example 2 µA
            // becomes 2000.
            return new ElectricCurrentNanoampereValue(value.ConvertTo((DimUnitId)ElectricCurrentUnit.Nanoampere).Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="ElectricCurrentValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>New instance of <see cref="ElectricCurrentValue"/>.</returns>
        public static implicit operator ElectricCurrentValue(ElectricCurrentNanoampereValue value)
        {
            // No conversion happens here: the number stays in nanoamperes and the unit is carried
            // along.
            return new ElectricCurrentValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion from <see cref="ElectricCurrentValue"/>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static implicit operator ElectricCurrentNanoampereValue(ElectricCurrentValue value)
        {
            // The general value may be in any current unit, so it is rescaled; for example 0.001
            // mA becomes 1000.
            return new ElectricCurrentNanoampereValue(value.ConvertTo(ElectricCurrentUnit.Nanoampere).Value);
        }

        /// <summary>
        /// Implicit conversion to <c>double</c>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static implicit operator double(ElectricCurrentNanoampereValue value)
        {
            // Returns the raw number in nanoamperes with no unit, so 1.5 nA gives 1.5, not 1.5e-9
            // amperes.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from <c>double</c>.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        public static implicit operator ElectricCurrentNanoampereValue(double value)
        {
            // A plain double is taken to be in nanoamperes, with no check or scaling.
            return new ElectricCurrentNanoampereValue { Value = value };
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator ==(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            // Equality is decided on DimValue built from the number and the unit, so all
            // comparison operators follow DimValue rules.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Not equals.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator !=(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Less than.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator <(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Less or equals.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator <=(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Greater than.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator >(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Greater or equals.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static bool operator >=(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation.
        /// </summary>
        /// <param name="dv">The value to negate.</param>
        public static ElectricCurrentNanoampereValue operator -(ElectricCurrentNanoampereValue dv)
        {
            // Only the sign of the number changes; the unit stays fixed.
            return new ElectricCurrentNanoampereValue(-dv.Value);
        }

        /// <summary>
        /// Addition.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        /// <returns></returns>
        public static ElectricCurrentNanoampereValue operator +(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            // Both sides go through DimValue, and the sum is cast back, which rescales the result
            // to nanoamperes.
            return (ElectricCurrentNanoampereValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtraction.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        /// <returns></returns>
        public static ElectricCurrentNanoampereValue operator -(ElectricCurrentNanoampereValue left, ElectricCurrentNanoampereValue right)
        {
            // Works the same way as addition: through DimValue, then rescaled back to nanoamperes.
            return (ElectricCurrentNanoampereValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        /// <returns></returns>
        public static ElectricCurrentNanoampereValue operator *(ElectricCurrentNanoampereValue left, double right)
        {
            // Scaling by a plain factor keeps the unit, so the number is multiplied directly.
            return new ElectricCurrentNanoampereValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        /// <returns></returns>
        public static ElectricCurrentNanoampereValue operator *(double left, ElectricCurrentNanoampereValue right)
        {
            return new ElectricCurrentNanoampereValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static DimValue operator *(ElectricCurrentNanoampereValue left, DimValue right)
        {
            // The product can have a different dimension, so it is returned as a general DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static ElectricCurrentNanoampereValue operator /(ElectricCurrentNanoampereValue left, double right)
        {
            // The quotient is built in this unit and cast back, so the dimension check in the
            // explicit conversion always passes here.
            return (ElectricCurrentNanoampereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static DimValue operator /(double left, ElectricCurrentNanoampereValue right)
        {
            // A dimensionless number divided by a current gives an inverse current, so the result
            // cannot be this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division.
        /// </summary>
        /// <param name="left">The left side of the operator.</param>
        /// <param name="right">The right side of the operator.</param>
        public static DimValue operator /(ElectricCurrentNanoampereValue left, DimValue right)
        {
            // The quotient can have any dimension, so it stays a general DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse the string and constructs a concrete dimension value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="dv">Resulting value if successful, otherwise default(ElectricCurrentNanoampereValue).</param>
        /// <returns><c>true</c> if parsing was successful, otherwise <c>false</c>.</returns>
        public static bool TryParse(string s, out ElectricCurrentNanoampereValue dv)
        {
            // The nanoampere unit id is passed in as the unit to use when the text gives none, so
            // "5" reads as 5 nA.
            if (DimValue.TryParse(s, ElectricCurrentNanoampereUnit.Instance.Id, out DimValue dimValue))
            {
                // Rescales to nanoamperes when the text named another current unit.
                dv = (ElectricCurrentNanoampereValue)dimValue;
                return true;
            }

            // On failure the out value is zero nanoamperes, matching default.
            dv = default;
            return false;
        }

        /// <summary>
        /// Tries to parse the string and constructs a concrete dimension value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider used to parse the string (if no more specific unit given).</param>
        /// <param name="preferences">Dimensional preferences (if no more specific units given).</param>
        /// <param name="dv">Resulting value if successful, otherwise default(ElectricCurrentNanoampereValue).</param>
        /// <returns><c>true</c> if parsing was successful, otherwise <c>false</c>.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCurrentNanoampereValue dv)
        {
            // Provider and preferences apply only when the text gives no more specific unit.
            if (DimValue.TryParse(s, provider, preferences, ElectricCurrentNanoampereUnit.Instance.Id, out DimValue dimValue))
            {
                // Rescales whatever current unit was parsed into nanoamperes.
                dv = (ElectricCurrentNanoampereValue)dimValue;
                return true;
            }

            // On failure the out value is zero nanoamperes, matching default.
            dv = default;
            return false;
        }

        /// <summary>
        /// Parses a string to construct a concrete dimension value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        public static ElectricCurrentNanoampereValue Parse(string s)
        {
            // Text without a unit is read as nanoamperes; text with another unit is rescaled, and
            // a wrong dimension fails in the cast.
            return (ElectricCurrentNanoampereValue)DimValue.Parse(s, ElectricCurrentNanoampereUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a string to construct a concrete dimension value.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider used to parse the string (if no more specific unit given).</param>
        /// <param name="preferences">Dimensional preferences (if no more specific units given).</param>
        public static ElectricCurrentNanoampereValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // The unit id comes before provider and preferences here, unlike the TryParse
            // overload.
            return (ElectricCurrentNanoampereValue)DimValue.Parse(s, ElectricCurrentNanoampereUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Float constructor.
        /// </summary>
        /// <param name="value">The floating point value.</param>
        public ElectricCurrentNanoampereValue(double value)
        {
            // The number is stored as given and read as nanoamperes.
            Value = value;
        }

        /// <summary>
        /// String constructor.
        /// </summary>
        /// <param name="s">The value to parse.</param>
        /// <param name="provider">The format provider used to parse the string (if no more specific unit given).</param>
        /// <param name="preferences">Dimensional preferences.</param>
        public ElectricCurrentNanoampereValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Nanoampere, provider, preferences);
            // The parsed unit is discarded after rescaling; for example "3 µA" stores 3000.
            Value = value.ConvertTo((DimUnitId)ElectricCurrentUnit.Nanoampere).Value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Static and strong copy of the unit.
        /// </summary>
        public ElectricCurrentUnit Unit => ElectricCurrentUnit.Nanoampere;

        /// <summary>
        /// <see cref="IDimValue"/> impl.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// <see cref="IDimValue"/> impl.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns the absolute representation of this value.
        /// </summary>
        /// <returns>The new instance with an absolute value.</returns>
        public ElectricCurrentNanoampereValue Abs()
        {
            // Math.Abs keeps NaN as NaN and turns -0.0 into 0.0.
            return new ElectricCurrentNanoampereValue(Math.Abs(Value)) { };
        }

        /// <summary>
        /// Converts to a value using the <see cref="ElectricCurrent"/>'s standard unit.
        /// </summary>
        public ElectricCurrentValue ToStandardUnit()
        {
            // Returns the value unchanged only if the nanoampere unit is flagged as standard;
            // otherwise it converts to amperes, so 2500 nA becomes 2.5e-6 A.
            return ((IDimValue)this).DimUnit.IsStandard ?
                (ElectricCurrentValue)this :
                (ElectricCurrentValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCurrentUnit.Ampere);
        }

        /// <summary>
        /// Converts to a value using units from <see cref="ElectricCurrentUnit"/>.
        /// </summary>
        /// <param name="unit">The target unit.</param>
        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit)
        {
            // The result is a general current value in the requested unit, not this fixed-unit
            // type.
            return (ElectricCurrentValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns <c>true</c> if a conversion to the provided unit is possible.
        /// </summary>
        /// <param name="dimUnitId">The unit id to check for allowed conversion.</param>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit is checked, never the number, so NaN or infinity does not affect the
            // answer.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// <see cref="IDimValue"/> impl.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns a general DimValue in the target unit, not this type.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// <see cref="IDimValue"/> impl.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so the preferred system is ignored and the value is
            // returned as is.
            return this;
        }

        /// <summary>
        /// Comparison method of the respective dimension value to another one.
        /// </summary>
        /// <param name="other">The other object to compare with and that is of type <c>IDimValue</c> and <c>Dimension.ElectricCurrent</c>.</param>
        /// <returns>Less than zero if this instance is before <c>other</c>, zero if equal, greater 0 if placed behind of <c>other</c> or, if <c>other</c> is non-dimensional, zero.</returns>
        public int CompareTo(object other)
        {
            // Null and objects without dimensions compare as equal (zero) and do not throw.
            if (other is not IDimValue dv)
                return 0;

            // The other value keeps its own unit, so ordering across units relies on DimValue
            // comparison.
            var dvIn = new DimValue(dv);
            if ((DimValue)this < dvIn)
                return -1;
            else if ((DimValue)this > dvIn)
                return 1;
            else
                return 0;
        }

        #region overrides


        /// <summary>
        /// Equality impl.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        public override bool Equals(object obj)
        {
            // obj is passed unconverted to DimValue.Equals, so what counts as equal depends on
            // DimValue rules.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hash code impl.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, so the two stay consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// To string in the current user locale.
        /// </summary>
        public override string ToString()
        {
            // Formats through DimValue, so the text always includes the nanoampere unit.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// To string in the given culture, using the unit notation preferences if provided.
        /// </summary>
        /// <param name="provider">The format provider (can also be of type <c>CultureInfo</c>).</param>
        /// <param name="preferences">Custom unit notation preferences or <c>null</c>.</param>
        public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// To string in the current user locale, using the unit notation preferences if provided.
        /// </summary>
        /// <param name="format">The format to use.</param>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// To string in the given culture, using the unit notation preferences if provided.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The format provider (can also be of type <c>CultureInfo</c>).</param>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// To string in the given culture, using the unit notation preferences if provided.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The format provider (can also be of type <c>CultureInfo</c>).</param>
        /// <param name="preferences">Custom unit notation preferences or <c>null</c>.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Dimensional invariant-with-inherent-units short string representation in the form of <c>&lt;value&gt; #&lt;dimension_letter&gt;&lt;unit_key&gt;</c>.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // This is the form written by serialization, and SerValue's setter reads it back.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible impl.

        /// <summary>
        /// Object is returned because no built-in TypeCode fits a value that carries a unit.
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
            // The unit is included, so this is not a bare number.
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
            // Gives the number in nanoamperes, not in the standard unit.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks for the known types first; any other electric current value type is built
            // through the unit repository.
            if (conversionType == typeof(ElectricCurrentValue))
                return (ElectricCurrentValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unitTarget)
                && unitTarget.Dimension == Dimension.ElectricCurrent)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unitTarget.Id).Value)!;
            else
                throw new NotSupportedException();
        }

        #endregion

        #region internals

        /// <summary>
        /// Static zero.
        /// </summary>
        public static readonly ElectricCurrentNanoampereValue Zero = new ElectricCurrentNanoampereValue(0.0);

        /// <summary>
        /// <see cref="SerValue"/> will be the actual property exposed by serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The invariant culture and the explicit unit keep the stored text independent of
                // locale and unit preferences.
                return ToInvariantAsIsString();
            }
            set
            {
                // Accepts any electric current unit in stored text and always uses the invariant
                // culture, matching the getter.
                var dv = DimValue.Parse(value, Dimension.ElectricCurrent, CultureInfo.InvariantCulture, null);
                // Rescales to nanoamperes; text stored in another current unit still loads, for
                // example 0.5 µA gives 500.
                Value = dv.ConvertTo((DimUnitId)ElectricCurrentUnit.Nanoampere).Value;
            }
        }
        #endregion
    }
}
