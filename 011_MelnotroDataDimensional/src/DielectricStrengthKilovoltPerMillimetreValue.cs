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
    /// Represents a <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> value based on the <see cref="DielectricStrengthKilovoltPerMillimetreUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(DielectricStrengthKilovoltPerMillimetreValueTypeConverter))]
    public struct DielectricStrengthKilovoltPerMillimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Performs an implicit conversion from <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="DimValue"/> whose value is the same as the input value.</returns>
        public static implicit operator DimValue(DielectricStrengthKilovoltPerMillimetreValue value)
        {
            // The Unit getter is fixed, so the DimValue is always in kilovolt per millimetre.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="DimValue"/> to <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value; must encode a <see cref="Dimension.DielectricStrength"/> dimension.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.</returns>
        /// <exception cref="InvalidCastException">Throws an <see cref="InvalidCastException"/> if <paramref name="value"/> is not dimensionally compatible with the target value.</exception>
        public static explicit operator DielectricStrengthKilovoltPerMillimetreValue(DimValue value)
        {
            // Any dielectric strength unit is accepted, and the value is then converted to
            // kilovolt per millimetre.
            if (value.DimUnit.Dimension != Dimension.DielectricStrength)
            {
                // A mismatch raises InvalidCastException with the same message format as the
                // general type.
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DielectricStrength));
            }
            // The value is rescaled rather than reinterpreted. A value given in another unit
            // becomes its kilovolt-per-millimetre equivalent, and the source unit is dropped.
            return new DielectricStrengthKilovoltPerMillimetreValue(value.ConvertTo((DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre).Value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to <see cref="DielectricStrengthValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> equivalent to the <paramref name="value">input value</paramref>.</returns>
        public static implicit operator DielectricStrengthValue(DielectricStrengthKilovoltPerMillimetreValue value)
        {
            // This direction is lossless because the general type keeps the unit, which is
            // kilovolt per millimetre.
            return new DielectricStrengthValue(value.Value, value.Unit);
        }


        /// <summary>
        /// Performs an implicit conversion from <see cref="DielectricStrengthValue"/> to <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> equivalent to the <paramref name="value">input value</paramref>.</returns>
        public static implicit operator DielectricStrengthKilovoltPerMillimetreValue(DielectricStrengthValue value)
        {
            // This conversion is implicit even though it converts. The general value's ConvertTo
            // runs, and it throws for a unit the converter cannot map.
            return new DielectricStrengthKilovoltPerMillimetreValue(value.ConvertTo(DielectricStrengthUnit.KilovoltPerMillimetre).Value);
        }


        /// <summary>
        /// Performs an implicit conversion from <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to <see cref="double"/>.
        /// </summary>
        /// <param name="value">The <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> value.</param>
        /// <returns>A <see cref="double">Double Precision</see> value holding the same value as the source.</returns>
        public static implicit operator double(DielectricStrengthKilovoltPerMillimetreValue value)
        {
            // The implicit conversion to double drops the unit. The number is always in kilovolt
            // per millimetre, so 15 means 15 kV/mm.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="double"/> to <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="double"/> value.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the same value as the source.</returns>
        public static implicit operator DielectricStrengthKilovoltPerMillimetreValue(double value)
        {
            // A plain double is taken as kilovolt per millimetre. Mixing it with a number in
            // another unit produces a wrong result without any error.
            return new DielectricStrengthKilovoltPerMillimetreValue(value);
        }

        /// <summary>
        /// Determines whether the specified <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> objects are equal.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the two values are equal.</returns>
        public static bool operator ==(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left == (DimValue)right; }

        /// <summary>
        /// Determines that the specified <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> objects are not equal.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the two values are not equal.</returns>
        public static bool operator !=(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left != (DimValue)right; }

        /// <summary>
        /// Implements the &lt; operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is smaller than right value.</returns>
        public static bool operator <(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left < (DimValue)right; }

        /// <summary>
        /// Implements the &lt;= operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is smaller or equal to the right value.</returns>
        public static bool operator <=(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left <= (DimValue)right; }

        /// <summary>
        /// Implements the &gt; operator
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is greater than the right value.</returns>
        public static bool operator >(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left > (DimValue)right; }

        /// <summary>
        /// Implements the &gt;= operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A value indicating whether the left value is greater or equal to the right value.</returns>
        public static bool operator >=(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right) { return (DimValue)left >= (DimValue)right; }

        /// <summary>
        /// Implements the unary negation operator.
        /// </summary>
        /// <param name="dv">The value.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> with the negative value.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator -(DielectricStrengthKilovoltPerMillimetreValue dv)
        {
            // The unit is fixed, so only the number is negated.
            return new DielectricStrengthKilovoltPerMillimetreValue(-dv.Value);
        }

        /// <summary>
        /// Implements the + operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the sum of the two arguments as an immutable value.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator +(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right)
        {
            // The sum goes through DimValue and back through the explicit cast, which converts the
            // result to kilovolt per millimetre.
            return (DielectricStrengthKilovoltPerMillimetreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Implements the - operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the difference of the two arguments as an immutable value.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator -(DielectricStrengthKilovoltPerMillimetreValue left, DielectricStrengthKilovoltPerMillimetreValue right)
        {
            // The difference is normalised the same way as the sum.
            return (DielectricStrengthKilovoltPerMillimetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Implements the * operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the product of the two arguments as an immutable value.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator *(DielectricStrengthKilovoltPerMillimetreValue left, double right)
        {
            // Scaling keeps the fixed unit. For example, 15 * 2 gives 30 kV/mm.
            return new DielectricStrengthKilovoltPerMillimetreValue(left.Value * right);
        }

        /// <summary>
        /// Implements the * operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the product of the two arguments as an immutable value.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator *(double left, DielectricStrengthKilovoltPerMillimetreValue right)
        {
            // This is the commuted form of the scalar product, with the same result.
            return new DielectricStrengthKilovoltPerMillimetreValue(left * right.Value);
        }

        /// <summary>
        /// A product with a general DimValue can change the dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(DielectricStrengthKilovoltPerMillimetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Implements the / operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> holding the ratio of the two arguments.</returns>
        public static DielectricStrengthKilovoltPerMillimetreValue operator /(DielectricStrengthKilovoltPerMillimetreValue left, double right)
        {
            // The quotient passes through the explicit cast and its dimension check. Division by
            // zero gives an infinity or NaN.
            return (DielectricStrengthKilovoltPerMillimetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Implements the / operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>A <see cref="DimValue"/> holding a dimensional fraction.</returns>
        public static DimValue operator /(double left, DielectricStrengthKilovoltPerMillimetreValue right)
        {
            // The scalar is wrapped as dimensionless, and the inverse dimension is returned as a
            // DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// A quotient by a general DimValue can have any dimension, so the result is left as a
        /// DimValue.
        /// </summary>
        public static DimValue operator /(DielectricStrengthKilovoltPerMillimetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthKilovoltPerMillimetreValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, out DielectricStrengthKilovoltPerMillimetreValue dv)
        {
            // Parsing targets the unit instance's id, and the cast then converts the result to
            // kilovolt per millimetre.
            bool result = DimValue.TryParse(s, DielectricStrengthKilovoltPerMillimetreUnit.Instance.Id, out var dvValue);
            // On failure, dv is default, which is 0 kV/mm here because the unit is fixed. The
            // return value is the only sign of failure.
            dv = result ? (DielectricStrengthKilovoltPerMillimetreValue)dvValue : default;
            return result;
        }
         
        /// <summary>
        /// Converts the specified <see cref="string"/> representation to its <see cref="DielectricStrengthKilovoltPerMillimetreValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <param name="dv">When this method returns, contains the value this <see cref="string"/> represents if the conversion succeeded (returned <see langword="true"/>), or the default value otherwise.  This parameter is passed unintialized.</param>
        /// <returns><see langword="true"/> if the string was converted successfully; otherwise, <see langword="false"/>.</returns>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DielectricStrengthKilovoltPerMillimetreValue dv)
        {
            // This overload has the same fixed-unit target, adding culture settings and
            // preferences.
            bool result = DimValue.TryParse(s, provider, preferences, DielectricStrengthKilovoltPerMillimetreUnit.Instance.Id, out var dvValue);
            dv = result ? (DielectricStrengthKilovoltPerMillimetreValue)dvValue : default;
            return result;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthKilovoltPerMillimetreValue">value</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <returns>The <see cref="DielectricStrengthKilovoltPerMillimetreValue">value</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthKilovoltPerMillimetreValue Parse(string s)
        {
            // The fixed unit id is passed, so the result is always in kilovolt per millimetre
            // after the cast.
            var dv = DimValue.Parse(s, DielectricStrengthKilovoltPerMillimetreUnit.Instance.Id);
            return (DielectricStrengthKilovoltPerMillimetreValue)dv;
        }

        /// <summary>
        /// Parses a <see cref="string"/> representation to its <see cref="DielectricStrengthKilovoltPerMillimetreValue">DimValue</see>.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing a value to convert.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <returns>The <see cref="DielectricStrengthKilovoltPerMillimetreValue">DimValue</see> of the string representation.</returns>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public static DielectricStrengthKilovoltPerMillimetreValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // This is the throwing form of the culture-aware TryParse.
            var dv = DimValue.Parse(s, DielectricStrengthKilovoltPerMillimetreUnit.Instance.Id, provider, preferences);
            return (DielectricStrengthKilovoltPerMillimetreValue)dv;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public DielectricStrengthKilovoltPerMillimetreValue(double value)
        {
            // Only the number is stored because the unit is implied. It is not range-checked.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> struct holding the specified value.
        /// </summary>
        /// <param name="s">A <see cref="string"/> containing the serialized value.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> interface implementation that supplies culture-specific parsing information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> interface implementation that supplies parsing information about units. Can be null.</param>
        /// <exception cref="ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="s"/> is null.</exception>
        /// <exception cref="ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="s"/> is not parsable into a dimensional value.</exception>
        public DielectricStrengthKilovoltPerMillimetreValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Like Parse, which is given the same unit id, this constructor accepts any
            // dielectric strength unit in the string and converts it.
            var dv = DimValue.Parse(s, (DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre, provider, preferences);
            // For example, a string in another dielectric strength unit is rescaled here to its
            // kilovolt-per-millimetre number.
            Value = dv.ConvertTo((DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre).Value;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public DielectricStrengthUnit Unit { get => DielectricStrengthUnit.KilovoltPerMillimetre; }

        /// <inheritdoc/>
        DimUnitId IDimValue.DimUnitId { get => (DimUnitId)Unit; }

        /// <inheritdoc/>
        IDimUnit IDimValue.DimUnit { get => DimUnitRepository.Units[((IDimValue)this).DimUnitId]; }

        /// <summary>
        /// Gets a new <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> whose value is the absolute value of this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.
        /// </summary>
        /// <returns>The absolute value of this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/>.</returns>
        public DielectricStrengthKilovoltPerMillimetreValue Abs()
        {
            return new DielectricStrengthKilovoltPerMillimetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to the standard unit.
        /// </summary>
        /// <returns>A <see cref="DielectricStrengthValue"/> in the standard unit.</returns>
        public DielectricStrengthValue ToStandardUnit()
        {
            // The value is already in kilovolt per millimetre, so if that unit is standard, the
            // implicit conversion to the general type is all that is needed.
            if (((IDimValue)this).DimUnit.IsStandard) { return this; }
            // Otherwise the value is converted to the same hard-coded unit, which must match the
            // unit the repository marks as standard.
            return (DielectricStrengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to the unit specified.
        /// </summary>
        /// <param name="unit">The target unit for the conversion.</param>
        /// <returns>A <see cref="DielectricStrengthValue"/> in the specified <paramref name="unit">target unit</paramref>.</returns>
        public DielectricStrengthValue ConvertTo(DielectricStrengthUnit unit)
        {
            // The result is a general value, because the target can be any dielectric strength
            // unit.
            return (DielectricStrengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether a value can be converted to a target unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit for the conversion.</param>
        /// <returns>A value indicating whether the source value can be converted to the target unit.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // This only asks the converter and never throws.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface conversion returns an uncast DimValue in the requested unit.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <inheritdoc/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit cannot change in this type, so automatic unit selection returns the value
            // itself and ignores the preferred system.
            return this;
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to compare to, or <see langword="null" />.</param>
        /// <returns>A signed number indicating the relative values of this instance and the <paramref name="other">other</paramref> parameter.<br />
        /// Less than zero: This instance is less than other. <br />
        /// Zero: This instance is equal to other; or other is not an <see cref="IDimValue"/>. <br />
        /// Greater than zero: This instance is greater than other.</returns>
        /// <exception cref="InvalidOperationException">Throws an <see cref="InvalidOperationException"/> if the <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> objects are not dimensionally compatible.</exception>
        public int CompareTo(object other)
        {
            // Non-dimensional objects, including null, compare as equal rather than throwing.
            if (!(other is IDimValue)) { return 0; }
            // The other value is copied into a DimValue so that values in other units compare
            // correctly.
            var dvOther = new DimValue((IDimValue)other);
            // Two strict tests are used. NaN on either side gives 0.
            if ((DimValue)this < dvOther) { return -1; }
            if ((DimValue)this > dvOther) { return 1; }
            return 0;
        }

        /// <summary>
        /// Indicates if this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> equals another <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The other <see cref="object"/>.</param>
        /// <returns>A value indicating if this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> is equal to another <see cref="object"/>; the other <see cref="object"/> must be a <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> and must hold a dimensionally equivalent value.</returns>
        public override bool Equals(object? obj)
        {
            // Equality is delegated to DimValue's rules for units and for the type of obj.
            return ((DimValue)this).Equals(obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, so the two stay consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // This passes true, whereas the general type passes false. The two types may therefore
            // format the same value differently.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to a <see cref="string"/> that uses the specifies format provider.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>        
        /// <param name="preferences">A <see cref="IDimPreferences"/> suppplying dimension preferences.</param> 
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> using the <paramref name="provider">provided <see cref="IFormatProvider"/></paramref>.</returns>
        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // The true flag is shared by every formatting overload in this type.
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to a <see cref="string"/> that uses the specifies pattern.
        /// </summary>
        /// <param name="format">A pattern to use.</param>
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> using the <paramref name="format">provided pattern</paramref>.</returns>
        public string ToString(string format)
        {
            // This is a format-only overload with the same true flag.
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to a <see cref="string"/> that uses the specifies format pattern and provider.
        /// </summary>
        /// <param name="format">A pattern to use.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> using the <paramref name="format">provided pattern</paramref> and the provided <see cref="IFormatProvider"/>.</returns>
        public string ToString(string format, IFormatProvider? provider)
        {
            // Unlike the general type, this overload passes the flag explicitly.
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to a <see cref="string"/> that uses the specifies format pattern and provider.
        /// </summary>
        /// <param name="format">A pattern to use.</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> to use.</param>
        /// <param name="preferences">A <see cref="IDimPreferences"/> suppplying dimension preferences.</param> 
        /// <returns>A <see cref="string"/> that represents this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> using the <paramref name="format">provided pattern</paramref> and the provided <see cref="IFormatProvider"/>.</returns>
        public string ToString(string format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            // Preferences may be null.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> to a <see cref="string"/> in the inavriant culture, using no rounding, and using the unit representation also used during parsing.
        /// </summary>
        /// <returns>A <see cref="string"/> representing this <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> in the invariant culture.</returns>
        public string ToInvariantAsIsString()
        {
            // This string is what SerValue writes and must stay parseable with the invariant
            // culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <inheritdoc/>
        System.TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported so that Convert.ChangeType routes through ToType.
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
            // This formats with the provider and no preferences, using the true flag.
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
            // A plain double is allowed here because the unit is fixed. The number is in kilovolt
            // per millimetre.
            return Value;
        }

        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // The general type is produced by the implicit conversion, which keeps kilovolt per
            // millimetre as the unit.
            if (conversionType == typeof(DielectricStrengthValue))
            {
				return (DielectricStrengthValue)this;
            }
            // A request for double returns the kilovolt-per-millimetre number.
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            // DimValue and IDimValue requests both return a boxed DimValue with its unit.
            if (conversionType == typeof(DimValue))
            {
				return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
				return (DimValue)this;
            }
            // A registered dielectric strength value type is built from the converted number, so
            // it needs a public constructor taking one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.DielectricStrength)
            {
                // For example, asking for this same type yields a new value holding the same
                // number.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
            }
            // Any other target type is rejected.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialized Member(s)

        /// <summary>
        /// The stored string keeps the same member name as the general type, and its text also
        /// carries the unit.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The invariant, unrounded form is written so the value reads back exactly.
            get { return ToInvariantAsIsString(); }
            // On read, any dielectric strength unit in the stored text is accepted and converted
            // to kilovolt per millimetre. A string of another dimension throws before Value is
            // assigned.
            set { var dv = DimValue.Parse(value, Dimension.DielectricStrength, CultureInfo.InvariantCulture); Value = dv.ConvertTo((DimUnitId)DielectricStrengthUnit.KilovoltPerMillimetre).Value; }
        }
        #endregion

        /// <summary>
        /// A <see cref="DielectricStrengthKilovoltPerMillimetreValue"/> set to 0 (zero).
        /// </summary>
        public static readonly DielectricStrengthKilovoltPerMillimetreValue Zero = new DielectricStrengthKilovoltPerMillimetreValue(0);
    }
}
