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
    /// <see cref="ElectricCapacitanceUnit.Femtofarad">Femtofarad</see>
    /// of dimension <see cref="Dimension.ElectricCapacitance">ElectricCapacitance</see>.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCapacitanceFemtofaradValueTypeConverter))]
    public struct ElectricCapacitanceFemtofaradValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators

        /// <summary>Defines an implicit conversion of a <see cref="ElectricCapacitanceFemtofaradValue"/> to a <see cref="DimValue"/>.</summary>
        public static implicit operator DimValue(ElectricCapacitanceFemtofaradValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>Defines an explicit conversion of a <see cref="DimValue"/> to a <see cref="ElectricCapacitanceFemtofaradValue"/>.</summary>
        /// <param name="value">The value to be converted.</param>
        /// <exception cref="InvalidCastException">If the dimension of the units of the specified value converted is not <see cref="Dimension.ElectricCapacitance"/></exception>
        /// <returns>Ah equivalent value in terms of the dimensional unit of this type.</returns>
        public static explicit operator ElectricCapacitanceFemtofaradValue(DimValue value)
        {
            // The check comes before the conversion so that a value of another dimension fails
            // here with the incompatible-units message.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitance));
            // The source is rescaled to femtofarads. For example, 1 pF becomes 1000, and 1e-15 F
            // becomes 1.
            return new ElectricCapacitanceFemtofaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Femtofarad).Value);
        }

        /// <summary>Converts a <see cref="ElectricCapacitanceFemtofaradValue"/> into a <see cref="ElectricCapacitanceValue"/>.</summary>
        /// <param name="value">A dimensional value, can be any dimensional value which is of dimension <see cref="Dimension.ElectricCapacitance"/>, but is not necessarily of type <see cref="ElectricCapacitanceFemtofaradValue"/>.</param>
        /// <returns>The equivalent value in terms of the dimensional unit of the returned type.</returns>
        public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceFemtofaradValue value)
        {
            // The number is passed unscaled because the general value keeps the femtofarad unit.
            return new ElectricCapacitanceValue(value.Value, value.Unit);
        }

        /// <summary>Converts a <see cref="ElectricCapacitanceValue"/> into a <see cref="ElectricCapacitanceFemtofaradValue"/>.</summary>
        /// <param name="value">A dimensional value, can be any dimensional value which is of dimension <see cref="Dimension.ElectricCapacitance"/>, but is not necessarily of type <see cref="ElectricCapacitanceFemtofaradValue"/>.</param>
        /// <returns>The equivalent value in terms of the dimensional unit of the returned type.</returns>
        public static implicit operator ElectricCapacitanceFemtofaradValue(ElectricCapacitanceValue value)
        {
            // Values in other capacitance units are rescaled to femtofarads. For example, 2e-12 F
            // becomes 2000.
            return new ElectricCapacitanceFemtofaradValue(value.ConvertTo(ElectricCapacitanceUnit.Femtofarad).Value);
        }

        /// <summary>
        /// Converts the implicit or explicit value to a <see cref="double">double of .NET</see>.
        /// </summary>
        /// <param name="value">Value to be converted.</param>
        /// <returns>A floating point number which equals the internal data value.</returns>
        /// <remarks>This operator is required by db field integration.</remarks>
        public static implicit operator double(ElectricCapacitanceFemtofaradValue value)
        {
            // The number is returned in femtofarads, not farads. A value of 1 here means 1e-15 F,
            // so mixing it with farad doubles is off by a factor of 1e15.
            return value.Value;
        }

        /// <summary>Implicit conversion operator from double.</summary>
        /// <param name="value">The value to be converted.</param>
        /// <returns>An <see cref="ElectricCapacitanceFemtofaradValue"/> instance created with the specified double value.</returns>
        public static implicit operator ElectricCapacitanceFemtofaradValue(double value)
        {
            // The double is read as femtofarads. For example, assigning 5 means 5e-15 F, not 5 F.
            return new ElectricCapacitanceFemtofaradValue(value);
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
        public static bool operator ==(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // Equality is delegated to the general value, so that the unit handling is shared with
            // the other dimensional types.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compares two values of this type for inequality, while allowing to compare values of different units. If needed,
        /// the right hand value <paramref name="right"/> is implicitly converted to the unit of the left hand value <paramref name="left"/>.
        /// </summary>
        /// <param name="left">Value to be compared.</param>
        /// <param name="right">Value to compare <paramref name="left"/> to.</param>
        /// <returns>True if the first value is not equal to the second value, otherwise false.</returns>
        public static bool operator !=(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // This mirrors equality through the general value, so that == and != stay consistent.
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
        public static bool operator <(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // Ordering is delegated to the general value on one code path.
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
        public static bool operator >(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // This is delegated like the other relational operators.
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
        public static bool operator <=(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // This is delegated through the general value like the other comparisons.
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
        public static bool operator >=(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // This is delegated through the general value like the other comparisons.
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>Negates the specified dimensional value.</summary>
        /// <param name="dv">A dimensional value.</param>
        /// <returns>The specified <paramref name="dv"/> value with the sign reversed.</returns>
        public static ElectricCapacitanceFemtofaradValue operator -(ElectricCapacitanceFemtofaradValue dv)
        {
            // Negation keeps the femtofarad unit, so the number is negated directly.
            return new ElectricCapacitanceFemtofaradValue(-dv.Value);
        }

        /// <summary>
        /// Adds two dimensional values of the same dimensional type. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value to add.</param>
        /// <param name="right">The second value to add.</param>
        /// <returns>On success the sum of <paramref name="left"/> and <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFemtofaradValue operator +(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // The sum is computed as general values and cast back, which rescales the result to
            // femtofarads. For example, 3 fF plus 2 fF gives 5.
            return (ElectricCapacitanceFemtofaradValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts one dimensional values of the same dimensional type from another. Any right hand value of other unit
        /// is implicitly converted to the unit.
        /// </summary>
        /// <param name="left">The dimensional value to subtract from (the minuend).</param>
        /// <param name="right">The dimensional value to subtract (the subtrahend).</param>
        /// <returns>The unit typed object that is the result of subtracting <paramref name="right"/> from <paramref name="left"/>.</returns>
        public static ElectricCapacitanceFemtofaradValue operator -(ElectricCapacitanceFemtofaradValue left, ElectricCapacitanceFemtofaradValue right)
        {
            // This follows the same round trip and dimension check as addition.
            return (ElectricCapacitanceFemtofaradValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Multiplies a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dimensional typed factor to multiply by.</param>
        /// <param name="right">The factor to multiply by.</param>
        /// <returns>The dimensional typed product of <paramref name="left"/> multiplied by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFemtofaradValue operator *(ElectricCapacitanceFemtofaradValue left, double right)
        {
            // Scaling keeps the femtofarad unit. For example, 4 times 2.5 gives 10 fF.
            return new ElectricCapacitanceFemtofaradValue(left.Value * right);
        }

        /// <summary>Multiplies a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The factor to multiply by.</param>
        /// <param name="right">The dimensional typed factor to multiply by.</param>
        /// <returns>The dimensional typed product of <paramref name="left"/> multiplied by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFemtofaradValue operator *(double left, ElectricCapacitanceFemtofaradValue right)
        {
            // This is the commutative form of the scalar product.
            return new ElectricCapacitanceFemtofaradValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies two dimensional values. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value to multiply.</param>
        /// <param name="right">The second value to multiply.</param>
        /// <returns>On success the product of <paramref name="left"/> times <paramref name="right"/>.</returns>
        public static DimValue operator *(ElectricCapacitanceFemtofaradValue left, DimValue right)
        {
            // The product can have any dimension, so it stays a general value.
            return (DimValue)left * right;
        }

        /// <summary>Divides a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dimensional typed dividend.</param>
        /// <param name="right">The divisor.</param>
        /// <returns>The product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static ElectricCapacitanceFemtofaradValue operator /(ElectricCapacitanceFemtofaradValue left, double right)
        {
            // The quotient goes through the general value and its cast back to femtofarads.
            return (ElectricCapacitanceFemtofaradValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>Divides a dimensional typed value by the specified factor.</summary>
        /// <param name="left">The dividend.</param>
        /// <param name="right">The dimensional typed divisor.</param>
        /// <returns>The product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static DimValue operator /(double left, ElectricCapacitanceFemtofaradValue right)
        {
            // The scalar is wrapped as dimensionless so that the result carries inverse
            // capacitance, which cannot be stored in this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides two dimensional values. Any right hand value of other unit is implicitly
        /// converted to the unit.
        /// </summary>
        /// <param name="left">The first value.</param>
        /// <param name="right">The second value.</param>
        /// <returns>On success the product of <paramref name="left"/> divided by <paramref name="right"/>.</returns>
        public static DimValue operator /(ElectricCapacitanceFemtofaradValue left, DimValue right)
        {
            // The divisor can have any dimension, so the quotient stays a general value.
            return (DimValue)left / right;
        }

        #endregion

        #region DimValue methods

        /// <inheritdoc cref="DimValue.TryParse(string, DimUnitId, out IDimValue)"/>
        public static bool TryParse(string s, out ElectricCapacitanceFemtofaradValue dv)
        {
            // Femtofarad is the default unit for text that gives no unit, so "3" parses as 3 fF.
            if (DimValue.TryParse(s, ElectricCapacitanceFemtofaradUnit.Instance.Id, out var dimValue))
            {
                // The cast rescales a parsed value of any capacitance unit to femtofarads, and it
                // can throw for a unit of another dimension.
                dv = (ElectricCapacitanceFemtofaradValue)dimValue;
                return true;
            }

            // On failure the out value is set to default, which is zero femtofarads.
            dv = default;
            return false;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceFemtofaradValue dv)
        {
            // Culture and preferences govern the parse, and femtofarad is the default unit.
            if (DimValue.TryParse(s, provider, preferences, ElectricCapacitanceFemtofaradUnit.Instance.Id, out var dimValue))
            {
                // This conversion behaves as in the short overload.
                dv = (ElectricCapacitanceFemtofaradValue)dimValue;
                return true;
            }

            // The out value is zero whenever parsing fails.
            dv = default;
            return false;
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static ElectricCapacitanceFemtofaradValue Parse(string s)
        {
            // This overload throws on bad text or on a unit of another dimension.
            return (ElectricCapacitanceFemtofaradValue)DimValue.Parse(s, ElectricCapacitanceFemtofaradUnit.Instance.Id);
        }

        /// <inheritdoc cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId?, out DimValue)"/>
        public static ElectricCapacitanceFemtofaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences may be null and are passed through unchanged.
            return (ElectricCapacitanceFemtofaradValue)DimValue.Parse(s, ElectricCapacitanceFemtofaradUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricCapacitanceFemtofaradValue" /> struct.
        /// </summary>
        /// <param name="value">The double that specifies the Value of the coordinate. The provided Value is taken as is, in the unit of this type.</param>
        public ElectricCapacitanceFemtofaradValue(double value) : this() => Value = value;

        /// <inheritdoc cref="ElectricCapacitanceFemtofaradValue(string, IFormatProvider, IDimPreferences)"/>
        /// <exception cref="InvalidOperationException">If the dimension of the units of the specified value converted is not <see cref="Dimension.ElectricCapacitance"/></exception>
        public ElectricCapacitanceFemtofaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Femtofarad, provider, preferences);
            // The result is rescaled to femtofarads. For example, text for 1 pF is stored as 1000.
            Value = dv.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Femtofarad).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Value of the dimensional typed value in terms of the <see cref="IDimValue.DimUnit">dimensional unit</see>
        /// returned by the property <see cref="ElectricCapacitanceFemtofaradValue.Unit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The actual <see cref="DimUnit"/> identifier of this dimensional value.
        /// </summary>
        public ElectricCapacitanceUnit Unit => ElectricCapacitanceUnit.Femtofarad;

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];


        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new dimensional typed value with the absolute value of <see cref="ElectricCapacitanceFemtofaradValue.Value"/>.
        /// </summary>
        /// <returns>A new dimensional typed value with the absolute value of <see cref="ElectricCapacitanceFemtofaradValue.Value"/>.</returns>
        public ElectricCapacitanceFemtofaradValue Abs()
        {
            return new ElectricCapacitanceFemtofaradValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new dimensional typed value in the unit of the standard unit in which values are
        /// stored and returned.
        /// </summary>
        /// <returns>A new dimensional typed value in the unit of the standard unit in which values are stored and returned.</returns>
        public ElectricCapacitanceValue ToStandardUnit()
        {
            // This branch returns the value unchanged only when femtofarad is marked standard in
            // the repository.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            // The target unit is farad, so a stored 1 becomes 1e-15.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitanceUnit.Farad);
        }

        /// <summary>
        /// Converts the <see cref="ElectricCapacitanceFemtofaradValue.Value"/> to that of a different unit.
        /// </summary>
        /// <param name="unit">The unit in which the result will be.</param>
        /// <returns>The converted dimensional typed value in the new specified unit.</returns>
        public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
        {
            // The result keeps the requested unit, and the number is rescaled by the converter.
            return (ElectricCapacitanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility depends only on the fixed femtofarad unit.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The result is a general value in the requested unit.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so no other unit is chosen.
            return this;
        }

        #endregion

        #region IComparable implementation

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            // The other operand is wrapped as a general value so that its unit is accounted for in
            // the comparisons.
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
            // The number is written in femtofarads, culture-invariant, with no unit conversion.
            // The serialized Value member relies on this.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region System.IConvertible implementation

        /// <summary>
        /// Object is reported because no primitive type code fits.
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
        /// This routes to the provider-based overload, so the output includes the unit text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// This returns the raw number in femtofarads, not farads.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The typed and general targets are handled before the repository lookup.
            if (conversionType == typeof(ElectricCapacitanceValue))
                return (ElectricCapacitanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // The target constructor must accept one double in its own unit, because the converted
            // number is passed to it directly.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var u) && u.Dimension == Dimension.ElectricCapacitance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, u.Id).Value);

            // This is reached for any non-capacitance target or any type not handled above.
            throw new NotSupportedException();
        }

        #endregion

        #region Contracts

        /// <summary>Value Property (data contract)</summary>
        [DataMember(Name = nameof(Value))]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used with DataMember attribute")]
        private string SerValue
        {
            // The stored text is the number in femtofarads, with no unit conversion.
            get => ToInvariantAsIsString();
            set
            {
                // Parsing uses the invariant culture and accepts any capacitance unit in the text.
                var d = DimValue.Parse(value, Dimension.ElectricCapacitance, CultureInfo.InvariantCulture);
                // The result is rescaled to femtofarads, so plain stored text round-trips
                // unchanged.
                Value = d.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Femtofarad).Value;
            }
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// The zero unit valued dimensional typed object.
        /// </summary>
        public static readonly ElectricCapacitanceFemtofaradValue Zero = new ElectricCapacitanceFemtofaradValue(0);

        #endregion
    }
}
