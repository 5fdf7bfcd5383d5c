namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// Represents a value of <see cref="IlluminanceLuxUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(IlluminanceLuxValueTypeConverter))]
    public struct IlluminanceLuxValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value.
        /// </summary>
        public static readonly IlluminanceLuxValue Zero = new IlluminanceLuxValue(0);

        /// <summary>
        /// Applies an implicit conversion to <see cref="DimValue" />.
        /// </summary>
        public static implicit operator DimValue(IlluminanceLuxValue value)
        {
            // The unit is taken from the Unit property, which is fixed to lux, so every DimValue
            // produced here carries lux regardless of how Value was set.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Applies an explicit conversion from <see cref="DimValue" />.
        /// </summary>
        public static explicit operator IlluminanceLuxValue(DimValue value)
        {
            // Only the dimension is checked, so any illuminance unit is accepted and its magnitude
            // is rescaled to lux; a unit from another dimension throws InvalidCastException
            // instead of yielding a mislabelled number.
            if (value.DimUnit.Dimension != Dimension.Illuminance)
            {
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
            }
            // The conversion happens before the struct is built because the struct stores only a
            // bare double whose unit is always lux; an input of 500 millilux becomes a Value of
            // 0.5 here.
            return new IlluminanceLuxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Lux).Value);
        }

        /// <summary>Applies an implicit conversion to /> <see cref="IlluminanceValue" />.</summary>
        public static implicit operator IlluminanceValue(IlluminanceLuxValue value) => new IlluminanceValue(value.Value, value.Unit);

        /// <summary>Applies an implicit conversion from /> <see cref="IlluminanceValue" />.</summary>
        public static implicit operator IlluminanceLuxValue(IlluminanceValue value) => new IlluminanceLuxValue(value.ConvertTo(IlluminanceUnit.Lux).Value);

        /// <summary>Applies an implicit conversion to /> <see cref="double" />.</summary>
        public static implicit operator double(IlluminanceLuxValue value) => value.Value;

        /// <summary>Applies an implicit conversion from /> <see cref="double" />.</summary>
        public static implicit operator IlluminanceLuxValue(double value) => new IlluminanceLuxValue(value);

        /// <summary>Applies the equality operator ==@.</summary>
        public static bool operator ==(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left == (DimValue)right;

        /// <summary>Applies the non-equality operator !=@.</summary>
        public static bool operator !=(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left != (DimValue)right;

        /// <summary>Applies the less-than operator <.</summary>
        public static bool operator <(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left < (DimValue)right;

        /// <summary>Applies the less-than or equal operator <=.</summary>
        public static bool operator <=(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left <= (DimValue)right;

        /// <summary>Applies the greater-than operator >.</summary>
        public static bool operator >(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left > (DimValue)right;

        /// <summary>Applies the greater-than or equal operator >=.</summary>
        public static bool operator >=(IlluminanceLuxValue left, IlluminanceLuxValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>Applies the unary negation operator -.</summary>
        public static IlluminanceLuxValue operator -(IlluminanceLuxValue dv)
        {
            // Negation stays in lux and needs no unit conversion, so it works on the raw double
            // directly.
            return new IlluminanceLuxValue(-dv.Value);
        }

        /// <summary>Applies the addition operator +.</summary>
        public static IlluminanceLuxValue operator +(IlluminanceLuxValue left, IlluminanceLuxValue right) => (IlluminanceLuxValue)((DimValue)left + (DimValue)right);

        /// <summary>Applies the subtraction operator -.</summary>
        public static IlluminanceLuxValue operator -(IlluminanceLuxValue left, IlluminanceLuxValue right) => (IlluminanceLuxValue)((DimValue)left - (DimValue)right);

        /// <summary>Applies the multiplication operator *.</summary>
        public static IlluminanceLuxValue operator *(IlluminanceLuxValue left, double right)
        {
            // Scaling by a plain double keeps the unit unchanged, so multiplying the raw double is
            // enough; 200 lux times 1.5 gives 300 lux.
            return new IlluminanceLuxValue(left.Value * right);
        }

        /// <summary>Applies the multiplication operator *.</summary>
        public static IlluminanceLuxValue operator *(double left, IlluminanceLuxValue right)
        {
            // Mirror of the right-hand scalar form so that a scalar on either side gives the same
            // lux result.
            return new IlluminanceLuxValue(left * right.Value);
        }

        /// <summary>Applies the multiplication operator *.</summary>
        public static DimValue operator *(IlluminanceLuxValue left, DimValue right) => (DimValue)left * right;

        /// <summary>Applies the division operator /.</summary>
        public static IlluminanceLuxValue operator /(IlluminanceLuxValue left, double right) => (IlluminanceLuxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>Applies the division operator /.</summary>
        public static DimValue operator /(double left, IlluminanceLuxValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>Applies the division operator /.</summary>
        public static DimValue operator /(IlluminanceLuxValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Converts the specified string representation of the value of a dimensional unit to its
        /// <see cref="IlluminanceLuxValue" /> equivalent. A return value indicates whether the conversion succeeded or
        /// failed.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <param name="dv">An <see cref="IlluminanceLuxValue" /> value that contains the converted value.</param>
        /// <returns>
        /// <value>true</value> if <paramref name="s" /> was converted successfully; otherwise, <value>false</value>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        public static bool TryParse(string s, out IlluminanceLuxValue dv)
        {
            // The lux unit id is passed as the default, so bare numeric text without a unit is
            // read as lux; text naming another illuminance unit is then rescaled by the explicit
            // cast below.
            if (DimValue.TryParse(s, IlluminanceLuxUnit.Instance.Id, out var baseDimValue))
            {
                // The cast throws when the parsed unit belongs to another dimension, so this
                // overload can still throw on text that parses but is not an illuminance.
                dv = (IlluminanceLuxValue)baseDimValue;
                return true;
            }
            // On failure the out value is the default struct, whose Value is 0 lux, so callers
            // must check the return value rather than the result.
            dv = default(IlluminanceLuxValue);
            return false;
        }

        /// <summary>
        /// Converts the specified string representation of the value of a dimensional unit to its
        /// <see cref="IlluminanceLuxValue" /> equivalent using <see paramref="provider" />,
        /// and <see paramref="preferences" />. A return value indicates whether the conversion succeeded or failed.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <param name="provider">
        /// A format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <param name="preferences">
        /// A dimensional preferences provider. If <value>null</value>,
        /// <see cref="DimPreferences.Default" /> will be used.
        /// </param>
        /// <param name="dv">An <see cref="IlluminanceLuxValue" /> value that contains the converted value.</param>
        /// <returns>
        /// <value>true</value> if <paramref name="s" /> was converted successfully; otherwise, <value>false</value>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceLuxValue dv)
        {
            // Same default-unit rule as the short overload, with culture and preference handling
            // passed on; null provider or preferences fall back as the summary states.
            if (DimValue.TryParse(s, provider, preferences, IlluminanceLuxUnit.Instance.Id, out var baseDimValue))
            {
                dv = (IlluminanceLuxValue)baseDimValue;
                return true;
            }
            dv = default(IlluminanceLuxValue);
            return false;
        }

        /// <summary>
        /// Converts the string representation of a value of a dimensional unit to its <see cref="IlluminanceLuxValue" /> equivalent.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <returns>An <see cref="IlluminanceLuxValue" /> that contains the converted value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        /// <exception cref="FormatException"><paramref name="s" /> could not be parsed.</exception>
        public static IlluminanceLuxValue Parse(string s)
        {
            // Unitless text is taken as lux, and the cast rejects text in a unit of another
            // dimension with InvalidCastException rather than FormatException.
            return (IlluminanceLuxValue)DimValue.Parse(s, IlluminanceLuxUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the string representation of a value of a dimensional unit to its
        /// <see cref="IlluminanceLuxValue" /> equivalent using <paramref name="provider" />,
        /// and <see cref="IDimPreferences" />.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <param name="provider">
        /// A format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <param name="preferences">
        /// A <see cref="IDimPreferences" />. If <value>null</value>, <see cref="DimPreferences.Default" /> will be used.
        /// </param>
        /// <returns>An <see cref="IlluminanceLuxValue" /> that contains the converted value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        /// <exception cref="FormatException"><paramref name="s" /> could not be parsed.</exception>
        public static IlluminanceLuxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (IlluminanceLuxValue)DimValue.Parse(s, IlluminanceLuxUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IlluminanceLuxValue" /> structure to the specified value.
        /// </summary>
        /// <param name="value">The value of a dimensional unit.</param>
        public IlluminanceLuxValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IlluminanceLuxValue" /> structure with a value converted from the specified string.
        /// </summary>
        /// <param name="s">The string from which to convert the value.</param>
        /// <param name="provider">
        /// The format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <param name="preferences">
        /// A dimensional preferences provider. If <value>null</value>,
        /// <see cref="DimPreferences.Default" /> will be used.
        /// </param>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        /// <exception cref="FormatException"><paramref name="s" /> could not be parsed.</exception>
        public IlluminanceLuxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var otherDimValue = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Lux, provider, preferences);
            // Whatever illuminance unit was parsed, the stored number is rescaled to lux, keeping
            // the rule that Value is always in lux.
            Value = otherDimValue.ConvertTo((DimUnitId)IlluminanceUnit.Lux).Value;
        }

        /// <summary>
        /// Gets or sets the value of a dimensional unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the <see cref="IlluminanceLuxUnit" /> of this value.
        /// </summary>
        public IlluminanceUnit Unit => IlluminanceUnit.Lux;

        /// <summary>
        /// The interface unit id is derived from the fixed Unit, so it can never disagree with the
        /// stored Value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The indexer expects the lux id to be registered in DimUnitRepository; this lookup fails
        /// if it is not.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a new <see cref="IlluminanceLuxValue" /> defined by the absolute value of this <see cref="IlluminanceLuxValue" />.
        /// </summary>
        public IlluminanceLuxValue Abs()
        {
            return new IlluminanceLuxValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts /> this instance to <see cref="IlluminanceValue" />.
        /// </summary>
        public IlluminanceValue ToStandardUnit()
        {
            // When lux is the standard unit this returns at once with no conversion; otherwise it
            // converts to lux, which then equals the stored unit.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (IlluminanceValue)this;
            }

            // The target passed is lux, the same as the stored unit, so this branch yields a value
            // in lux as well.
            return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)IlluminanceUnit.Lux);
        }

        /// <summary>
        /// Converts this instance to <see cref="IlluminanceValue" /> of specified unit.
        /// </summary>
        /// <param name="unit">
        /// The <see cref="IlluminanceUnit" /> of the result DimValue.
        /// </param>
        public IlluminanceValue ConvertTo(IlluminanceUnit unit) => (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        /// <summary>
        /// Determines whether this instance of <see cref="IlluminanceLuxValue" /> can convert to <see cref="IlluminanceValue" /> of specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// The generic conversion may target any unit that DimUnitConverter accepts; check
        /// CanConvertTo first to avoid a failure on an unrelated unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// No unit is chosen automatically; the value stays in lux whatever system is preferred,
        /// because this type cannot hold any other unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // A non-dimensional argument, null included, compares as equal (0) rather than
            // throwing, so sorting mixed collections will not fail but will not order those items
            // either.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped as a DimValue so that the comparison operators handle any
            // unit difference, for example 1 lux against 1000 millilux.
            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
            {
                return -1;
            }
            // When neither less nor greater holds, the values count as equal, and so does a pair
            // the DimValue operators cannot order.
            if ((DimValue)this > otherDv)
            {
                return 1;
            }
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <inheritdoc />
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>Returns the string representation of this value.</summary>
        /// <returns>The string representation of this value.</returns>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Converts the numeric value of this value to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this value.</returns>
        /// <param name="provider">
        /// A format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <param name="preferences">
        /// A dimensional preferences provider. If <value>null</value>,
        /// <see cref="DimPreferences.Default" /> will be used.
        /// </param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Converts the numeric value of this value to its equivalent string representation.
        /// </summary>
        /// <param name="format">
        /// A dimensional unit format string used to convert this value. If <value>null</value>,
        /// "g" printf-style formatting  and "short" unit formatting will be used.
        /// </param>
        /// <returns>The string representation of the value of this value.</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Converts the numeric value of this value to its equivalent string representation.
        /// </summary>
        /// <param name="format">
        /// A dimensional unit format string used to convert this value. If <value>null</value>,
        /// "g" printf-style formatting  and "short" unit formatting will be used.
        /// </param>
        /// <param name="provider">
        /// A format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <returns>The string representation of the value of this value.</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Converts the numeric value of this value to its equivalent string representation.
        /// </summary>
        /// <param name="format">
        /// A dimensional unit format string used to convert this value. If <value>null</value>,
        /// "g" printf-style formatting  and "short" unit formatting will be used.
        /// </param>
        /// <param name="provider">
        /// A format provider. If <value>null</value>, <see cref="System.Globalization.CultureInfo.CurrentCulture" />
        /// will be used.
        /// </param>
        /// <param name="preferences">
        /// A dimensional preferences provider. If <value>null</value>,
        /// <see cref="DimPreferences.Default" /> will be used.
        /// </param>
        /// <returns>The string representation of the value of this value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// Returns the invariant-culture string representation of the value of this instance of DimValue,
        /// using numeric value in the current unit. You normally don't need to use this method - it's mainly for
        /// diagnostic purposes.
        /// </summary>
        /// <returns>The string representation of the value of this instance of DimValue.</returns>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object makes Convert route through ToType for anything other than the
            // explicit numeric members.
            return TypeCode.Object;
        }

        /// <inheritdoc />
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only double, string and the types handled in ToType are supported; every other
            // primitive conversion throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);

        /// <inheritdoc />
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the raw number in lux, with no unit conversion and no use of the provider.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversion to the generic illuminance type keeps the lux unit and its number
            // unchanged.
            if (conversionType == typeof(IlluminanceValue))
            {
                return (IlluminanceValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Any registered single-unit illuminance type is reached by converting to its unit and
            // constructing it from the resulting double; 2 lux asked for as millilux gives 2000.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.Illuminance)
            {
                var dv = DimUnitConverter.Convert((DimValue)this, targetUnit.Id);
                // The target type is created through a constructor that takes one double, as both
                // of these structs provide.
                return Activator.CreateInstance(conversionType, dv.Value);
            }

            // Types outside the illuminance dimension, or not registered, throw
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Custom value used for serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Serialization writes the number in its own unit with invariant culture, so the
            // output does not depend on the machine's culture.
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture must match the getter; with the current culture a comma
                // decimal separator could misread the stored text.
                var dv = DimValue.Parse(value, Dimension.Illuminance, System.Globalization.CultureInfo.InvariantCulture);
                // Serialized text in any illuminance unit is accepted and rescaled to lux, so data
                // written by the millilux type can be read back here.
                Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Lux).Value;
            }
        }
    }
}
