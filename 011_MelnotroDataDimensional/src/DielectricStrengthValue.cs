using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a <see cref="DielectricStrengthValue"/> value dependant on a <see cref="DielectricStrengthUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(DielectricStrengthValueTypeConverter))]
    public struct DielectricStrengthValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Performs an implicit conversion from <see cref="DielectricStrengthValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DimValue"/> whose value is the same as the input value.</returns>
        public static implicit operator DimValue(DielectricStrengthValue value)
        {
            // The unit enum is cast straight to a DimUnitId, so each DielectricStrengthUnit member
            // must match a registered unit id. Otherwise the DimValue carries a unit the
            // repository cannot resolve.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="DielectricStrengthValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value; must encode a <see cref="Dimension.DielectricStrength"/> dimension.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/>.</returns>
        /// <exception cref="InvalidCastException">Throws an <see cref="InvalidCastException"/> if <paramref name="value"/> is not dimensionally compatible with the target value.</exception>
        public static explicit operator DielectricStrengthValue(DimValue value)
        {
            // The check is on dimension, not on a particular unit. Any dielectric strength unit
            // passes, and the value is kept in that unit without conversion.
            if (value.DimUnit.Dimension != Dimension.DielectricStrength)
            {
                // A dimension mismatch is reported as InvalidCastException. This is the exception
                // every arithmetic, parse and conversion path in this struct raises when its
                // DimValue result has the wrong dimension.
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DielectricStrength));
            }
            // The unit id is narrowed back to the enum. This relies on the id's UnitId matching
            // the DielectricStrengthUnit member that produced it.
            return new DielectricStrengthValue(value.Value, (DielectricStrengthUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Determines whether the specified <see cref="DielectricStrengthValue"/> objects are equal.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the two values are equal.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator ==(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left == (DimValue)right; }

        /// <summary>
        /// Determines that the specified <see cref="DielectricStrengthValue"/> objects are not equal.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the two values are not equal.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator !=(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left != (DimValue)right; }

        /// <summary>
        /// Implements the &lt; operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is smaller than the right value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator <(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left < (DimValue)right; }

        /// <summary>
        /// Implements the &lt;= operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is smaller than or equal to the right value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator <=(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left <= (DimValue)right; }

        /// <summary>
        /// Implements the &gt; operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is larger than the right value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator >(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left > (DimValue)right; }

        /// <summary>
        /// Implements the &gt;= operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is larger than or equal to the right value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static bool operator >=(DielectricStrengthValue left, DielectricStrengthValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Implements the unary negation operator.
        /// </summary>
        /// <param name="dv">The value.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> with the negative value.</returns>
        public static DielectricStrengthValue operator -(DielectricStrengthValue dv)
        {
            // Negation keeps the unit and only flips the sign, so no conversion takes place. For
            // example, 12 kV/mm becomes -12 kV/mm.
            return new DielectricStrengthValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Implements the + operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> holding the sum of the two arguments; the unit of the left value is used in the output value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static DielectricStrengthValue operator +(DielectricStrengthValue left, DielectricStrengthValue right)
        {
            // The sum is computed on DimValue and cast back. The cast repeats the dimension check,
            // so a DimValue sum whose unit is not a dielectric strength unit throws
            // InvalidCastException here.
            return (DielectricStrengthValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Implements the - operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> holding the difference of the two arguments; the unit of the left value is used in the output value.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public static DielectricStrengthValue operator -(DielectricStrengthValue left, DielectricStrengthValue right)
        {
            // The difference goes through the same DimValue round trip and dimension check as
            // addition.
            return (DielectricStrengthValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Implements the * operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> holding the product of the two arguments.</returns>
        public static DielectricStrengthValue operator *(DielectricStrengthValue left, double right)
        {
            // Scaling by a plain double keeps the unit and does no conversion. For example, 15
            // kV/mm * 2 gives 30 kV/mm.
            return new DielectricStrengthValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Implements the * operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> holding the product of the two arguments.</returns>
        public static DielectricStrengthValue operator *(double left, DielectricStrengthValue right)
        {
            // This is the commuted form of the scalar product, with the same result. For example,
            // 2 * 15 kV/mm gives 30 kV/mm.
            return new DielectricStrengthValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplying by a general DimValue can change the dimension, so the result stays a
        /// DimValue instead of being cast back to this struct.
        /// </summary>
        public static DimValue operator *(DielectricStrengthValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Implements the / operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> holding the ratio of the two arguments.</returns>
        public static DielectricStrengthValue operator /(DielectricStrengthValue left, double right)
        {
            // Unlike scalar multiplication, the quotient is routed through a DimValue and the
            // explicit cast, so the dimension check runs here. For example, 30 kV/mm / 2 gives 15
            // kV/mm. Division by zero follows double rules and gives an infinity or NaN, not an
            // exception.
            return (DielectricStrengthValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Implements the / operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DimValue"/> holding a dimensional fraction.</returns>
        public static DimValue operator /(double left, DielectricStrengthValue right)
        {
            // The scalar is wrapped as a dimensionless DimValue so that the DimValue division
            // yields the inverse dimension. The result therefore cannot be a dielectric strength
            // and is returned as a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Dividing by a general DimValue can yield any dimension, so the result is left as a
        /// DimValue.
        /// </summary>
        public static DimValue operator /(DielectricStrengthValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, out DielectricStrengthValue dv)
        {
            // Parsing is restricted to the DielectricStrength dimension, so any dielectric
            // strength unit written in the string is accepted and kept as written.
            bool result = DimValue.TryParse(s, Dimension.DielectricStrength, out var dvValue);
            // On failure, dv is set to default, which holds 0 in the enum's zero unit, not Zero.
            // Callers must test the return value rather than dv.
            dv = result ? (DielectricStrengthValue)dvValue : default;
            return result;
        }
         
        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="unit">The unit of the value.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, DielectricStrengthUnit unit, out DielectricStrengthValue dv)
        {
            // With an explicit unit, the unit id is handed to DimValue.TryParse rather than the
            // dimension.
            bool result = DimValue.TryParse(s, (DimUnitId)unit, out var dvValue);
            // The cast still checks the dimension of the parsed result. A successful parse whose
            // dimension is not DielectricStrength throws here instead of returning false.
            dv = result ? (DielectricStrengthValue)dvValue : default;
            return result;
        }

        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DielectricStrengthValue dv)
        {
            // The provider and preferences are passed through unchanged. A null preferences value
            // is allowed according to the parameter documentation.
            bool result = DimValue.TryParse(s, provider, preferences, Dimension.DielectricStrength, out var dvValue);
            dv = result ? (DielectricStrengthValue)dvValue : default;
            return result;
        }

        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <param name="unit">The unit of the value.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, DielectricStrengthUnit unit, out DielectricStrengthValue dv)
        {
            // This overload combines the culture settings with a fixed unit id. Its failure
            // contract is the same as the other TryParse overloads.
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var dvValue);
            dv = result ? (DielectricStrengthValue)dvValue : default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <returns>The <see cref="DielectricStrengthValue">value</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthValue Parse(string s)
        {
            // Parse throws on bad input, where TryParse would return false. The following cast
            // adds InvalidCastException for a result with the wrong dimension.
            var dv = DimValue.Parse(s, Dimension.DielectricStrength);
            return (DielectricStrengthValue)dv;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="unit">The unit of the value.</param>
        /// <returns>The <see cref="DielectricStrengthValue">value</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthValue Parse(string s, DielectricStrengthUnit unit)
        {
            // The explicit unit is passed as a DimUnitId. The cast after it is what guarantees the
            // dielectric strength dimension.
            var dv = DimValue.Parse(s, (DimUnitId)unit);
            return (DielectricStrengthValue)dv;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthValue">DimValue</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <returns>The <see cref="DielectricStrengthValue">DimValue</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // The provider goes after the dimension in this DimValue.Parse overload, which is a
            // different order from TryParse.
            var dv = DimValue.Parse(s, Dimension.DielectricStrength, provider, preferences);
            return (DielectricStrengthValue)dv;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="unit">The unit of the value.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <returns>The <see cref="DielectricStrengthValue">value</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthValue Parse(string s, DielectricStrengthUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // This overload takes both a fixed unit and culture settings, and throws on failure.
            var dv = DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
            return (DielectricStrengthValue)dv;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DielectricStrengthValue"/> struct holding the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unit">The unit of the value.</param>
        public DielectricStrengthValue(double value, DielectricStrengthUnit unit)
        {
            // The value is stored with no range or NaN check, so negative, infinite and NaN values
            // are all accepted as given.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DielectricStrengthValue"/> struct holding the specified value.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing the serialized value.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public DielectricStrengthValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // This constructor parses like Parse with a dimension. It throws on bad input and
            // leaves the struct unassigned.
            var dv = DimValue.Parse(s, Dimension.DielectricStrength, provider, preferences);
            // The parsed value is taken in whatever unit the string named, and no conversion to
            // the standard unit is done.
            Value = dv.Value;
            // The unit is recovered from the parsed id through the same enum narrowing as the
            // explicit cast.
            Unit = (DielectricStrengthUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public DielectricStrengthUnit Unit { get; set; }

        /// <inheritdoc/>
        DimUnitId IDimValue.DimUnitId { get => (DimUnitId)Unit; }

        /// <inheritdoc/>
        IDimUnit IDimValue.DimUnit { get => DimUnitRepository.Units[((IDimValue)this).DimUnitId]; }

        /// <summary>
        /// Gets a new <see cref="DielectricStrengthValue"/> whose value is the absolute value of this <see cref="DielectricStrengthValue"/>.
        /// </summary>
        /// <returns>The absolute value of this <see cref="DielectricStrengthValue"/>.</returns>
        public DielectricStrengthValue Abs()
        {
            return new DielectricStrengthValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to the standard unit.
        /// </summary>
        /// <returns>A <see cref="DielectricStrengthValue"/> in the standard unit.</returns>
        public DielectricStrengthValue ToStandardUnit()
        {
            // When the unit is already standard, the value is returned as is. This skips the
            // converter call and any floating-point change it might introduce.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            // The conversion target is hard-coded to kilovolt per millimetre. It must stay the
            // unit the repository marks as standard, or the shortcut above and this path would
            // disagree.
            return (DielectricStrengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to the unit specified.
        /// </summary>
        /// <param name="unit">The target unit for the conversion.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> in the specified <paramref name="unit">target unit</paramref>.</returns>
        public DielectricStrengthValue ConvertTo(DielectricStrengthUnit unit)
        {
            // The conversion result passes through the explicit cast, so a target unit outside
            // this dimension ends in InvalidCastException.
            return (DielectricStrengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether a value can be converted to a target unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit for the conversion.</param>
        /// <returns>A value indicating whether the source value can be converted to the target unit.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // This only asks the converter and never throws for an incompatible unit. It can be
            // used to guard ConvertTo.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface version returns the converted DimValue without casting, so any target
            // unit the converter accepts is allowed.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Choosing the unit is left to the converter. The result is a DimValue, not this
            // struct.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">A <see cref="DielectricStrengthValue"/> to compare to, or <see langword="null" />.</param>
        /// <returns>A signed number indicating the relative values of this instance and the <paramref name="other">other</paramref> parameter.<br />
        /// Less than zero: This instance is less than obj. <br />
        /// Zero: This instance is equal to obj; or obj is not an <see cref="IDimValue"/>. <br />
        /// Greater than zero: This instance is greater than obj.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthValue"/> objects are not dimensionally compatible.</exception>
        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue, including null, compares as equal (0) instead
            // of throwing. A sort over mixed objects therefore treats those items as ties.
            if (!(other is IDimValue)) { return 0; }
            // The other value is copied into a DimValue so that the DimValue operators can compare
            // values held in different units.
            var dvOther = new DimValue((IDimValue)other);
            // The comparison uses two strict tests. If neither holds, which is also the case for
            // NaN, the result is 0.
            if ((DimValue)this < dvOther) { return -1; }
            if ((DimValue)this > dvOther) { return 1; }
            return 0;
        }

        /// <summary>
        /// Indicates if this object equals another object.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns>A value indicating if this object is equal to another object; the other object must be a <see cref="DielectricStrengthValue"/> and must hold a dimensionally equivalent value.</returns>
        public override bool Equals(object? obj)
        {
            // Equality is delegated to DimValue, so it follows DimValue's rules for units and for
            // the type of obj.
            return ((DimValue)this).Equals(obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, so the two stay consistent with
            // each other.
            return ((DimValue)this).GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // This passes no flag, while the overloads below pass false. All of them therefore
            // format with the same unit treatment, unlike the kilovolt-per-millimetre type, which
            // passes true.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to a string that uses the specifies format provider.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>        
        /// <param name="preferences">A <see cref="IDimPreferences"/> suppplying dimension preferences.</param> 
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthValue"/> using the <paramref name="provider">provided <see cref="IFormatProvider"/></paramref>.</returns>
        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // The false flag is the same one passed by every ToString overload in this type.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to a string that uses the specifies pattern.
        /// </summary>
        /// <param name="format">A value format string.</param>
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthValue"/> using the <paramref name="format">provided pattern</paramref>.</returns>
        public string ToString(string format)
        {
            // This is a format-only overload that uses the same false flag.
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to a string that uses the specifies format pattern and provider.
        /// </summary>
        /// <param name="format">A value format string.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthValue"/> using the <paramref name="format">provided pattern</paramref> and the provided <see cref="IFormatProvider"/>.</returns>
        public string ToString(string format, IFormatProvider? provider)
        {
            // This overload passes no flag, so it relies on the DimValue default.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to a string that uses the specifies format pattern and provider.
        /// </summary>
        /// <param name="format">A value format string.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> suppplying dimension preferences.</param> 
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthValue"/> using the <paramref name="format">provided pattern</paramref> and the provided <see cref="IFormatProvider"/>.</returns>
        public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            // Preferences may be null, as in the other overloads.
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthValue"/> to a string in the inavriant culture, using no rounding, and using the unit representation also used during parsing.
        /// </summary>
        /// <returns>A string representing this <see cref="DielectricStrengthValue"/> in the invariant culture.</returns>
        public string ToInvariantAsIsString()
        {
            // This string is what SerValue writes. It must stay readable by DimValue.Parse with
            // the invariant culture, or deserialization breaks.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <inheritdoc/>
        System.TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported so that Convert.ChangeType goes through ToType rather than
            // through the primitive To* methods.
            return System.TypeCode.Object;
        }

        /// <inheritdoc/>
        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        string IConvertible.ToString(IFormatProvider? provider)
        {
            // This is the only primitive conversion that succeeds. It formats with the given
            // provider and no preferences.
            return ToString(provider);
        }

        /// <inheritdoc/>
        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // A bare double is refused here because the unit would be lost. Use the
            // kilovolt-per-millimetre type or ConvertTo to get a plain number.
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // The same type is returned boxed, as it is.
            if (conversionType == typeof(DielectricStrengthValue))
            {
				return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            // Both DimValue and IDimValue requests return a boxed DimValue, which keeps the unit.
            if (conversionType == typeof(DimValue))
            {
				return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
				return (DimValue)this;
            }
            // Any registered dielectric strength value type is built by converting to that type's
            // unit and passing the plain number to its constructor. The target type must therefore
            // have a public constructor taking one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.DielectricStrength)
            {
                // For example, 15 kV/mm asked for as the kilovolt-per-millimetre type yields that
                // type holding 15.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
            }
            // Any other target type, including unregistered ones and other dimensions, is
            // rejected.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialized Member(s)

        /// <summary>
        /// The data contract stores one string named Value that holds both the number and the unit,
        /// rather than two members.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The invariant, unrounded form is written so that the value reads back exactly
            // whatever the culture.
            get { return ToInvariantAsIsString(); }
            // On read, the string is parsed with the invariant culture and restricted to the
            // dimension, and both the unit and the value are restored. Input of another dimension
            // throws, and nothing is assigned.
            set { var dv = DimValue.Parse(value, Dimension.DielectricStrength, CultureInfo.InvariantCulture); Unit = (DielectricStrengthUnit)dv.DimUnitId.UnitId; Value = dv.Value; }
        }
        #endregion

        /// <summary>
        /// A <see cref="DielectricStrengthValue"/> set to 0 (zero).
        /// </summary>
        public static readonly DielectricStrengthValue Zero = new DielectricStrengthValue(0, DielectricStrengthUnit.KilovoltPerMillimetre);
    }
}
