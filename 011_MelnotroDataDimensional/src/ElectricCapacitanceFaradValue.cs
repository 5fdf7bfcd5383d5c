using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a <see cref="IDimValue">dimensional value</see> that has unit
    /// <see cref="ElectricCapacitanceUnit.Farad">Farad</see>
    /// of dimension <see cref="Dimension.ElectricCapacitance">ElectricCapacitance</see>.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCapacitanceFaradValueTypeConverter))]
    public struct ElectricCapacitanceFaradValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators

        /// <summary>Defines an implicit conversion of a <see cref="ElectricCapacitanceFaradValue"/> to a <see cref="DimValue"/>.</summary>
        public static implicit operator DimValue(ElectricCapacitanceFaradValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>Defines an explicit conversion of a <see cref="DimValue"/> to a <see cref="ElectricCapacitanceFaradValue"/>.</summary>
        /// <param name="value">The value to be converted.</param>
        /// <exception cref="InvalidCastException">If the dimension of the units of the specified value converted is not <see cref="Dimension.ElectricCapacitance"/></exception>
        /// <returns>Ah equivalent value in terms of the dimensional unit of this type.</returns>
        public static explicit operator ElectricCapacitanceFaradValue(DimValue value)
        {
            // The check comes before the conversion so that a value of another dimension fails
            // here with the incompatible-units message, rather than inside the unit converter.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitance));
            // The source may be in any capacitance unit, so it is converted to farads before the
            // raw number is stored. For example, 470 nF arrives as 470 and leaves as 4.7e-7.
            return new ElectricCapacitanceFaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Farad).Value);
        }

        /// <summary>Converts a <see cref="ElectricCapacitanceFaradValue"/> into a <see cref="ElectricCapacitanceValue"/>.</summary>
        /// <param name="value">A dimensional value, can be any dimensional value which is of dimension <see cref="Dimension.ElectricCapacitance"/>, but is not necessarily of type <see cref="ElectricCapacitanceFaradValue"/>.</param>
        /// <returns>The equivalent value in terms of the dimensional unit of the returned type.</returns>
        public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceFaradValue value)
        {
            // The number is passed on without scaling because the general value keeps the same
            // unit, farad.
            return new ElectricCapacitanceValue(value.Value, value.Unit);
        }

        /// <summary>Converts a <see cref="ElectricCapacitanceValue"/> into a <see cref="ElectricCapacitanceFaradValue"/>.</summary>
        /// <param name="value">A dimensional value, can be any dimensional value which is of dimension <see cref="Dimension.ElectricCapacitance"/>, but is not necessarily of type <see cref="ElectricCapacitanceFaradValue"/>.</param>
        /// <returns>The equivalent value in terms of the dimensional unit of the returned type.</returns>
        public static implicit operator ElectricCapacitanceFaradValue(ElectricCapacitanceValue value)
        {
            // Values held in another capacitance unit are rescaled to farads. The conversion runs
            // without a prior dimension check because the source type already fixes the dimension.
            return new ElectricCapacitanceFaradValue(value.ConvertTo(ElectricCapacitanceUnit.Farad).Value);
        }

        /// <summary>
        /// Converts the implicit or explicit value to a <see cref="double">double of .NET</see>.
        /// </summary>
        /// <param name="value">Value to be converted.</param>
        /// <returns>A floating point number which equals the internal data value.</returns>
        /// <remarks>This operator is required by db field integration.</remarks>
        public static implicit operator double(ElectricCapacitanceFaradValue value)
        {
            // The number is returned as farads with no unit attached, so a caller holding a
            // femtofarad value must not mix the two doubles.
            return value.Value;
        }

        /// <summary>Implicit conversion operator from double.</summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>An <see cref="ElectricCapacitanceFaradValue"/> instance created with the specified double value.</returns>
        public static implicit operator ElectricCapacitanceFaradValue(double value)
        {
            // The double is read as farads without any scaling. For example, assigning 1e-6 yields
            // one microfarad.
            return new ElectricCapacitanceFaradValue(value);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Compares two values of this type for equality, while allowing to compare values of different units. If needed,
        /// the right hand value <paramref name="right"/> is implicitly converted to the unit of the left hand value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is equal to the second value, otherwise false.</returns>
        public static bool operator ==(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // Equality is delegated to the general value so that both sides go through the same
            // unit handling as every other dimensional type.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compares two values of this type for inequality, while allowing to compare values of different units. If needed,
        /// the right hand value <paramref name="right"/> is implicitly converted to the unit of the left hand value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is not equal to the second value, otherwise false.</returns>
        public static bool operator !=(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // This mirrors the equality operator through the general value, so that == and !=
            // cannot disagree.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Checks if one values of this type is less than the other, while allowing to compare values of different units. If
        /// needed, the right hand value <paramref name="right"/> is implicitly converted to the unit of the left hand
        /// value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is less than the second value, otherwise false.</returns>
        public static bool operator <(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // Ordering is delegated to the general value, which keeps all comparisons on one code
            // path.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Checks if one values of this type is greater than the other, while allowing to compare values of different units.
        /// If needed, the right hand value <paramref name="right"/> is implicitly converted to the unit of the left hand
        /// value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is greater than the second value, otherwise false.</returns>
        public static bool operator >(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // This is delegated like the other relational operators, so that < and > stay
            // consistent.
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Checks if one values of this type is less than or equal to the other, while allowing to compare values of different
        /// units. If needed, the right hand value <paramref name="right"/> is implicitly converted to the unit of the left
        /// hand value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is less than or equal to the second value, otherwise false.</returns>
        public static bool operator <=(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // This is delegated through the general value for the same reason as the other
            // comparisons.
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Checks if one values of this type is greater than or equal to the other, while allowing to compare values of different
        /// units. If needed, the right hand value <paramref name="right"/> is implicitly converted to the unit of the left
        /// hand value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is greater than or equal to the second value, otherwise false.</returns>
        public static bool operator >=(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // This is delegated through the general value for the same reason as the other
            // comparisons.
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>Negates the specified dimensional value.</summary>
        /// <param name="dv">A dimensional value.</param>
        /// <returns>The specified <paramref name="dv"/> value with the sign reversed.</returns>
        public static ElectricCapacitanceFaradValue operator -(ElectricCapacitanceFaradValue dv)
        {
            // Negation stays in farads and skips the general value because the unit cannot change.
            return new ElectricCapacitanceFaradValue(-dv.Value);
        }

        /// <summary>
        /// Adds two dimensional values of the same dimensional type. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value to add.</param>
        /// <param name="right">The second value to add.</param>
        /// <returns>On success the sum of <paramref name="left"/> and <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFaradValue operator +(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // The sum is computed as general values and then cast back. The cast re-checks the
            // dimension and rescales the result to farads.
            return (ElectricCapacitanceFaradValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts one dimensional values of the same dimensional type from another. Any right hand value of other unit
        /// is implicitly converted to the unit.
        /// </summary>
        /// <param name="left">The dimensional value to subtract from (the minuend).</param>
        /// <param name="right">The dimensional value to subtract (the subtrahend).</param>
        /// <returns>The unit typed object that is the result of subtracting <paramref name="right"/> from <paramref name="left"/>.</returns>
        public static ElectricCapacitanceFaradValue operator -(ElectricCapacitanceFaradValue left, ElectricCapacitanceFaradValue right)
        {
            // This follows the same round trip as addition. For example, 1 F minus 0.25 F gives
            // 0.75 F.
            return (ElectricCapacitanceFaradValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Multiplies a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dimensional typed factor to multiply by.</param>
        /// <param name="right">The factor to multiply by.</param>
        /// <returns>The dimensional typed product of <paramref name="left"/> multiplied by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFaradValue operator *(ElectricCapacitanceFaradValue left, double right)
        {
            // Scaling by a plain factor keeps the unit, so the number is multiplied directly. For
            // example, 2e-6 times 3 gives 6e-6.
            return new ElectricCapacitanceFaradValue(left.Value * right);
        }

        /// <summary>Multiplies a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The factor to multiply by.</param>
        /// <param name="right">The dimensional typed factor to multiply by.</param>
        /// <returns>The dimensional typed product of <paramref name="left"/> multiplied by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFaradValue operator *(double left, ElectricCapacitanceFaradValue right)
        {
            // This is the commutative form of the scalar product and gives the same result as the
            // other operand order.
            return new ElectricCapacitanceFaradValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies two dimensional values. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value to multiply.</param>
        /// <param name="right">The second value to multiply.</param>
        /// <returns>On success the product of <paramref name="left"/> times <paramref name="right"/>.</returns>
        public static DimValue operator *(ElectricCapacitanceFaradValue left, DimValue right)
        {
            // The result can have any dimension, such as capacitance times voltage, so it stays a
            // general value and is not cast back.
            return (DimValue)left * right;
        }

        /// <summary>Divides a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dimensional typed dividend.</param>
        /// <param name="right">The divisor.</param>
        /// <returns>The product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFaradValue operator /(ElectricCapacitanceFaradValue left, double right)
        {
            // The quotient goes through the general value and is cast back, so it passes the same
            // dimension check as the other arithmetic operators.
            return (ElectricCapacitanceFaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>Divides a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dividend.</param>
        /// <param name="right">The dimensional typed divisor.</param>
        /// <returns>The product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static DimValue operator /(double left, ElectricCapacitanceFaradValue right)
        {
            // The scalar is wrapped as a dimensionless value so that the general division can
            // produce the inverse-capacitance dimension. The result therefore cannot be a
            // capacitance type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides two dimensional values. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value.</param>
        /// <param name="right">The second value.</param>
        /// <returns>On success the product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static DimValue operator /(ElectricCapacitanceFaradValue left, DimValue right)
        {
            // The divisor can have any dimension, so the quotient is left as a general value.
            return (DimValue)left / right;
        }

        #endregion

        #region DimValue methods

        /// <inheritdoc cref="DimValue.TryParse(string, DimUnitId, out IDimValue)"/>
        public static bool TryParse(string s, out ElectricCapacitanceFaradValue dv)
        {
            // The farad unit is passed as the default for text that gives a number without a unit.
            if (DimValue.TryParse(s, ElectricCapacitanceFaradUnit.Instance.Id, out var dimValue))
            {
                // The cast converts a parsed value of any capacitance unit to farads. It can also
                // throw if the text named a unit of another dimension.
                dv = (ElectricCapacitanceFaradValue)dimValue;
                return true;
            }

            // On failure the out value is set to default, which is zero farads, as the
            // out-parameter contract requires.
            dv = default;
            return false;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceFaradValue dv)
        {
            // This is the same as the short overload, but culture and preferences control how the
            // text is read.
            if (DimValue.TryParse(s, provider, preferences, ElectricCapacitanceFaradUnit.Instance.Id, out var dimValue))
            {
                // This conversion behaves as in the short overload.
                dv = (ElectricCapacitanceFaradValue)dimValue;
                return true;
            }

            // The out value is zero farads whenever parsing fails.
            dv = default;
            return false;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static ElectricCapacitanceFaradValue Parse(string s)
        {
            // Unlike TryParse, this overload throws on bad text or on a unit of another dimension.
            return (ElectricCapacitanceFaradValue)DimValue.Parse(s, ElectricCapacitanceFaradUnit.Instance.Id);
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static ElectricCapacitanceFaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences may be null and are passed through unchanged.
            return (ElectricCapacitanceFaradValue)DimValue.Parse(s, ElectricCapacitanceFaradUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCapacitanceFaradValue" /> struct.
        /// </summary>
        /// <param name="value">The double that specifies the Value of the coordinate. The provided Value is without recalculation since the underlying value is measured in the standard unit.</param>
        public ElectricCapacitanceFaradValue(double value) : this() => Value = value;

        /// <inheritdoc cref="ElectricCapacitanceFaradValue(string, IFormatProvider, IDimPreferences)"/>
        /// <exception cref="InvalidOperationException">If the dimension of the units of the specified value converted is not <see cref="Dimension.ElectricCapacitance"/></exception>
        public ElectricCapacitanceFaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Farad, provider, preferences);
            // The parsed value may be in any capacitance unit, so it is rescaled to farads before
            // it is stored.
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Farad).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Value of the dimensional typed value in terms of the <see cref="IDimValue.DimUnit">dimensional unit</see>
        /// returned by the property <see cref="ElectricCapacitanceFaradValue.Unit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The actual <see cref="DimUnit"/> identifier of this dimensional value.
        /// </summary>
        public ElectricCapacitanceUnit Unit => ElectricCapacitanceUnit.Farad;

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];


        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new dimensional typed value with the absolute value of <see cref="ElectricCapacitanceFaradValue.Value"/>.
        /// </summary>
        /// <returns>A new dimensional typed value with the absolute value of <see cref="ElectricCapacitanceFaradValue.Value"/>.</returns>
        public ElectricCapacitanceFaradValue Abs()
        {
            return new ElectricCapacitanceFaradValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new dimensional typed value in the unit of the standard unit in which values are
        /// stored and returned.
        /// </summary>
        /// <returns>A new dimensional typed value in the unit of the standard unit in which values are stored and returned.</returns>
        public ElectricCapacitanceValue ToStandardUnit()
        {
            // For this type the unit is always farad, so this branch returns the value as it is
            // when farad is marked standard.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            // The conversion targets farad explicitly.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitanceUnit.Farad);
        }

        /// <summary>
        /// Converts the <see cref="ElectricCapacitanceFaradValue.Value"/> to that of a different unit.
        /// </summary>
        /// <param name="unit">The unit in which the result will be.</param>
        /// <returns>The converted dimensional typed value in the new specified unit.</returns>
        public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
        {
            // The result keeps the requested unit, and the value is rescaled by the converter.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility depends only on the fixed unit of this type, not on the stored
            // number.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is a general value in the requested unit, not this typed value.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so no other unit is ever chosen.
            return this;
        }

        #endregion

        #region IComparable implementation

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            // The other operand is wrapped as a general value so that its unit is taken into
            // account by the comparisons below.
            var o = new DimValue((IDimValue)other);

            // Two ordered checks are used because equality falls through to zero.
            if ((DimValue)this < o)
                return -1;
            if ((DimValue)this > o)
                return 1;

            return 0;
        }

        #endregion

        #region Object overrides

        /// <inheritdoc />
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <inheritdoc />
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <inheritdoc cref="IDimValue.ToString()"/>
        public override string ToString()
        {
            // The true argument is passed through to the general formatter on every ToString
            // overload.
            return ((DimValue)this).ToString(true);
        }

        /// <inheritdoc cref="IDimValue.ToString(IFormatProvider, IDimPreferences)"/>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences may be null and are forwarded as they are.
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <inheritdoc cref="IDimValue.ToString(string)"/>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <inheritdoc cref="IDimValue.ToString(string, IFormatProvider)"/>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <inheritdoc cref="IDimValue.ToString(string, IFormatProvider, IDimPreferences)"/>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current <see cref="IDimValue"/> to its equivalent invariant
        /// culture-sensitive string representation using the current <see cref="IDimPreferences"/>. Values
        /// are displayed as is without unit conversion.
        /// </summary>
        /// <returns>The current string representation as you'd get it from the double converter 'ToInvariantString'.</returns>
        /// <remarks>For use in serializing and converting values.</remarks>
        public string ToInvariantAsIsString()
        {
            // The number is written in farads, culture-invariant, with no unit conversion. The
            // serialized Value member relies on this.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region System.IConvertible implementation

        /// <summary>
        /// Object is reported because no primitive type code matches a dimensional value.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// This routes to the provider-based overload, so the output carries the unit text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Only double is supported among the primitives, and it returns the raw number in farads.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The typed and general targets are checked first and do not go through the unit
            // repository.
            if (conversionType == typeof(ElectricCapacitanceValue))
                return (ElectricCapacitanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // The target type's constructor must take a single double in that type's own unit,
            // because the converted number is passed to it as is.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var u) && u.Dimension == Dimension.ElectricCapacitance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, u.Id).Value);

            // This is reached for any type that is not handled above or is not a capacitance type.
            throw new NotSupportedException();
        }

        #endregion

        #region Contracts

        /// <summary>Value Property (data contract)</summary>
        [DataMember(Name = nameof(Value))]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used with DataMember attribute")]
        private string SerValue
        {
            // The stored text is the invariant number without unit conversion, so it is in farads.
            get => ToInvariantAsIsString();
            set
            {
                // Reading parses with the invariant culture and any capacitance unit, so text
                // written in another capacitance unit is still accepted.
                var d = DimValue.Parse(value, Dimension.ElectricCapacitance, CultureInfo.InvariantCulture);
                // The parsed value is rescaled to farads before it is stored.
                Value = d.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Farad).Value;
            }
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// The zero unit valued dimensional typed object.
        /// </summary>
        public static readonly ElectricCapacitanceFaradValue Zero = new ElectricCapacitanceFaradValue(0);

        #endregion
    }
}
