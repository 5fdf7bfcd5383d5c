using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>Represents a floating point number in milliamperes per square root hertz.</summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(NoiseCurrentDensityMilliamperePerSquareRootHertzValueTypeConverter))]
    public struct NoiseCurrentDensityMilliamperePerSquareRootHertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Universal value that is compatible with both <see cref="NoiseCurrentDensity"/> and <see cref="DimValue"/>.</summary>
        public static readonly NoiseCurrentDensityMilliamperePerSquareRootHertzValue Zero = new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(0);

        #region Operators for mixing raw floating point with strongly typed values, casting to/from DimValue, etc.

        /// <summary>Converts this instance to a generic dimensional value.</summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>Converted result.</returns>
        public static implicit operator DimValue(NoiseCurrentDensityMilliamperePerSquareRootHertzValue value)
        {
            // The magnitude is passed as is because the unit tag always names milliamperes per
            // square root hertz, so no scaling happens here.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>Converts from a generic dimensional value to a strongly typed value.</summary>
        /// <param name="value">The dimensional value to cast.</param>
        /// <returns>Converted result.</returns>
        /// <exception cref="InvalidCastException">Source dimension is not compatible with this type.</exception>
        public static explicit operator NoiseCurrentDensityMilliamperePerSquareRootHertzValue(DimValue value)
        {
            // Only the dimension is checked, not the unit, so every noise current density unit
            // passes and anything else throws before conversion is tried.
            if (value.DimUnit.Dimension != Dimension.NoiseCurrentDensity) throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseCurrentDensity));
            // Any unit of this dimension is accepted and rescaled, so a value given in amperes per
            // square root hertz arrives multiplied by one thousand, for example 0.002 becomes 2.
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(value.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz).Value);
        }

        /// <summary>Casts to specialized strongly typed value.</summary>
        /// <param name="value">Value to cast.</param>
        public static implicit operator NoiseCurrentDensityValue(NoiseCurrentDensityMilliamperePerSquareRootHertzValue value)
        {
            return new NoiseCurrentDensityValue(value.Value, value.Unit);
        }

        /// <summary>Casts from specialized strongly typed value.</summary>
        /// <param name="value">Value to cast.</param>
        public static implicit operator NoiseCurrentDensityMilliamperePerSquareRootHertzValue(NoiseCurrentDensityValue value)
        {
            // The source may carry any noise current density unit, so its magnitude is rescaled
            // rather than copied.
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(value.ConvertTo(NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz).Value);
        }

        /// <summary>Converts the value to a raw double.</summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>Converted result.</returns>
        public static implicit operator double(NoiseCurrentDensityMilliamperePerSquareRootHertzValue value)
        {
            // The unit is dropped here, so the raw number is only meaningful as milliamperes per
            // square root hertz.
            return value.Value;
        }

        /// <summary>Converts the value from a raw double.</summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>Converted result.</returns>
        public static implicit operator NoiseCurrentDensityMilliamperePerSquareRootHertzValue(double value)
        {
            // A bare double is taken to already be in milliamperes per square root hertz; no
            // scaling is applied.
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(value);
        }

        /// <summary>Determines whether left operand is equal to the right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator ==(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            // Equality goes through the generic value, so both sides are compared with the same
            // rules as any other dimensional value.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>Determines whether left operand is not equal right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator !=(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>Determines whether left operand is less than the right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator <(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>Determines whether left operand is less than or equal to the right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator <=(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>Determines whether left operand is greater than the right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator >(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>Determines whether left operand is greater than or equal to the right.</summary>
        /// <param name="left">Dimensional value on the left side.</param>
        /// <param name="right">Dimensional value on the right side.</param>
        /// <returns>Comparison result.</returns>
        public static bool operator >=(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>Returns a value with a negated magnitude.</summary>
        /// <param name="dv">Value to process.</param>
        /// <returns>Invert value.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator -(NoiseCurrentDensityMilliamperePerSquareRootHertzValue dv)
        {
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(-dv.Value);
        }

        /// <summary>Adds two values.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator +(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            // The sum is computed generically and cast back, which keeps the result in this unit.
            return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Subtracts the right.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator -(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            // The difference is cast back through the dimension check, so the result is always in
            // milliamperes per square root hertz.
            return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Multiplies the value by a scalar.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator *(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, double right)
        {
            // Scaling by a plain number keeps the unit, for example 4 times 2.5 gives 10 in the
            // same unit.
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(left.Value * right);
        }

        /// <summary>Multiplies the scalar by a value.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator *(double left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(left * right.Value);
        }

        /// <summary>Multiplies two values.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static DimValue operator *(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, DimValue right)
        {
            // The product of two dimensional values can have another dimension, so the generic
            // type is returned.
            return (DimValue)left * right;
        }

        /// <summary>Divides the value by a scalar.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue operator /(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN instead of throwing.
            return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>Divides the scalar by a value.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static DimValue operator /(double left, NoiseCurrentDensityMilliamperePerSquareRootHertzValue right)
        {
            // The scalar is tagged dimensionless so the quotient gets the reciprocal unit, which
            // is why the generic type is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>Divides two values.</summary>
        /// <param name="left">The left argument.</param>
        /// <param name="right">The right argument.</param>
        /// <returns>Computation result.</returns>
        public static DimValue operator /(NoiseCurrentDensityMilliamperePerSquareRootHertzValue left, DimValue right)
        {
            // The result dimension depends on the divisor, so it stays generic.
            return (DimValue)left / right;
        }

        #endregion

        /// <summary>Attempts to parse dimensional value from a string . </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="dv">Parsing result.</param>
        /// <returns>True if parsing could be performed; false otherwise.</returns>
        public static bool TryParse(string s, out NoiseCurrentDensityMilliamperePerSquareRootHertzValue dv)
        {
            DimValue value;
            // The unit id is passed as the unit to assume when the text names none.
            var ok = DimValue.TryParse(s, NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance.Id, out value);
            // On failure the output is the default value, a magnitude of zero.
            if (ok) dv = (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)value; else dv = default(NoiseCurrentDensityMilliamperePerSquareRootHertzValue);
            return ok;
        }

        /// <summary>Attempts to parse dimensional value from a string.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">Formatting customization preferences.</param>
        /// <param name="dv">Parsing result.</param>
        /// <returns>True if parsing could be performed; false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseCurrentDensityMilliamperePerSquareRootHertzValue dv)
        {
            DimValue value;
            // Provider and preferences are forwarded unchanged to the generic parser together with
            // the assumed unit.
            var ok = DimValue.TryParse(s, provider, preferences, NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance.Id, out value);
            if (ok) dv = (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)value; else dv = default(NoiseCurrentDensityMilliamperePerSquareRootHertzValue);
            return ok;
        }

        /// <summary>Parses a dimensional value from a string.</summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Parsing result.</returns>
        /// <exception cref="ArgumentNullException">Value is null.</exception>
        /// <exception cref="FormatException">Invalid format.</exception>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue Parse(string s)
        {
            // Text in another unit of the same dimension is rescaled to milliamperes per square
            // root hertz by the cast.
            return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)DimValue.Parse(s, NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance.Id);
        }

        /// <summary>Parses a dimensional value from a string.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">Formatting customization preferences.</param>
        /// <exception cref="ArgumentNullException">Value is null.</exception>
        /// <exception cref="FormatException">Invalid format.</exception>
        /// <returns>Parsing result.</returns>
        public static NoiseCurrentDensityMilliamperePerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The cast rejects text whose unit has a different dimension with an invalid cast
            // error.
            return (NoiseCurrentDensityMilliamperePerSquareRootHertzValue)DimValue.Parse(s, NoiseCurrentDensityMilliamperePerSquareRootHertzUnit.Instance.Id, provider, preferences);
        }

        /// <summary>Initializes a new instance of <see cref="NoiseCurrentDensityMilliamperePerSquareRootHertzValue"/>.</summary>
        /// <param name="value">The value to assign to this instance.</param>
        public NoiseCurrentDensityMilliamperePerSquareRootHertzValue(double value)
        {
            // No range check is made, so negative, infinite and NaN magnitudes are stored as
            // given.
            Value = value;
        }

        /// <summary>Initializes a new instance of <see cref="NoiseCurrentDensityMilliamperePerSquareRootHertzValue"/>.</summary>
        /// <param name="s">The value string in a format supported by <see cref="m:Parse(string)"/>.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">Formatting customization preferences.</param>
        /// <exception cref="ArgumentNullException">Value is null.</exception>
        /// <exception cref="FormatException">Invalid format.</exception>
        public NoiseCurrentDensityMilliamperePerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz, provider, preferences);
            // The parsed value is rescaled, for example 3 microamperes per square root hertz
            // becomes 0.003.
            Value = value.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz).Value;
        }

        /// <summary>Gets or sets the magnitude value.</summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>Gets the strongly typed physical unit of this instance.</summary>
        /// <returns>The <see cref="NoiseCurrentDensityUnit"/>.</returns>
        public NoiseCurrentDensityUnit Unit => NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz;

        /// <summary>Gets the weakly typed physical unit identifier of this instance as an enum. Expected to be used primarily via API.</summary>
        /// <value>Unit identifier.</value>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>Gets the weakly typed physical unit of this instance as a <see cref="IDimUnit"/> reference. Expected to be used primarily via API.</summary>
        /// <value>Dimensional unit.</value>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>Returns an absolute value of this instance.</summary>
        /// <returns>Absolute value of this instance.</returns>
        public NoiseCurrentDensityMilliamperePerSquareRootHertzValue Abs()
        {
            // The unit stays the same; only the sign of the magnitude is removed.
            return new NoiseCurrentDensityMilliamperePerSquareRootHertzValue(Math.Abs(Value));
        }

        /// <summary>Returns an equivalent in the standard physical unit of corresponding dimension.</summary>
        /// <returns>Equivalent in standard unit.</returns>
        public NoiseCurrentDensityValue ToStandardUnit()
        {
            // The standard-unit check reads the repository entry for this unit, so no conversion
            // happens when it is already standard.
            if (((IDimValue)this).DimUnit.IsStandard) return (NoiseCurrentDensityValue)this;
            // The conversion returns a weakly typed value, which is cast back to the strongly
            // typed one here.
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert(this, (DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz);
        }

        /// <summary>Converts this dimensional value in the specified unit.</summary>
        /// <param name="unit">Specified unit.</param>
        /// <returns>Converted value.</returns>
        public NoiseCurrentDensityValue ConvertTo(NoiseCurrentDensityUnit unit)
        {
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>Determines whether this instance can be converted to a specified unit.</summary>
        /// <param name="dimUnitId">The unit to check.</param>
        /// <returns>True if conversion to target unit is possible; false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on the two units, never on the magnitude.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>Converts this dimensional value in the specified unit.</summary>
        /// <param name="dimUnitId">The specified unit.</param>
        /// <returns>Converted value.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>Automatically selects unit for this value according to its magnitude and specified unit system preference.</summary>
        /// <param name="preferredSystem">Preferred unit system to use when selecting the target unit.</param>
        /// <returns>An automatically selected unit with a value comparable to this dimensional value.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Automatic unit selection is not done for this type; the value is returned in its own
            // unit.
            return this;
        }

        /// <summary>Determines the relative order in a sort order of two objects of the same type.</summary>
        /// <param name="other">The other dimensional value.</param>
        /// <returns>A signed number indicating the relative values of this instance and other.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, null included, compares as equal and gives
            // zero.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a generic value so comparison works across units of
            // this dimension.
            var normalized = new DimValue((IDimValue)other);
            if ((DimValue)this < normalized) return -1;
            if ((DimValue)this > normalized) return 1;
            return 0;
        }
        /// <summary>Determines whether the specified object is equal to this value.</summary>
        /// <param name="obj">The object to compare to this value.</param>
        /// <returns>True if objects are equal; False otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Equality is decided by the generic value, so the result depends on how it treats the
            // given object.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>Gets a unique hash code of this value.</summary>
        /// <returns>Value hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same generic value as equality, so the two stay consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>Gets textual representation of this instance suitable for editing.</summary>
        /// <returns>Text suitable for editing.</returns>
        public override string ToString()
        {
            // Text is produced in editing form, which differs from the invariant serialized form.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>Gets textual representation of this instance.</summary>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">Formatting customization preferences.</param>
        /// <returns>Text suitable representation of the value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Preferences may be null and are forwarded as is.
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        /// <summary>Gets textual representation of this instance.</summary>
        /// <param name="format">Preferred format.</param>
        /// <returns>Text suitable representation of the value.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>Gets textual representation of this instance.</summary>
        /// <param name="format">Preferred format.</param>
        /// <param name="provider">The format provider.</param>
        /// <returns>Text suitable representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        /// <summary>Gets textual representation of this instance.</summary>
        /// <param name="format">Preferred format.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">Formatting customization preferences.</param>
        /// <returns>Text suitable representation of the value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }



        /// <summary>Serializes this instance in invariant format '{Value} {Unit}'.</summary>
        /// <returns>String representation of this value.</returns>
        /// <exception cref="FormatException">Invalid format.</exception>
        public string ToInvariantAsIsString()
        {
            // This invariant form is what the serialized member writes.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Object is reported because this struct maps to no primitive type code.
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

        /// <summary>
        /// This routes to the overload with preferences left null.
        /// </summary>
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

        /// <summary>
        /// The raw magnitude in milliamperes per square root hertz is returned, with no unit
        /// conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are checked first, before the unit repository lookup.
            if (conversionType == typeof(NoiseCurrentDensityValue)) return (NoiseCurrentDensityValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            // A request for the interface receives the generic value type.
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            IDimUnit targetUnit;
            // A type registered for a unit of this dimension is built from the converted
            // magnitude.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit) && targetUnit.Dimension == Dimension.NoiseCurrentDensity)
            {
                // The target type must have a constructor taking one double, or creation fails.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            }
            // Any other target type is not supported.
            throw new NotSupportedException();
        }



        /// <summary>Serialized string representation.</summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The text written holds the value with its unit in invariant form.
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture is used so stored text reads the same under any current
                // culture.
                var dv = DimValue.Parse(value, Dimension.NoiseCurrentDensity, CultureInfo.InvariantCulture);
                // Stored text in another unit of this dimension is rescaled into milliamperes per
                // square root hertz on reading.
                Value = dv.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz).Value;
            }
        }
    }
}
