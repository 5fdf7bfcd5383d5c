namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// Represents a value of <see cref="IlluminanceMilliluxUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(IlluminanceMilliluxValueTypeConverter))]
    public struct IlluminanceMilliluxValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero value.
        /// </summary>
        public static readonly IlluminanceMilliluxValue Zero = new IlluminanceMilliluxValue(0);

        /// <summary>
        /// Applies an implicit conversion to <see cref="DimValue" />.
        /// </summary>
        public static implicit operator DimValue(IlluminanceMilliluxValue value)
        {
            // The unit comes from the fixed Unit property, so every DimValue produced here is
            // labelled as millilux.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Applies an explicit conversion from <see cref="DimValue" />.
        /// </summary>
        public static explicit operator IlluminanceMilliluxValue(DimValue value)
        {
            // Only the dimension is checked, so any illuminance unit is accepted and rescaled to
            // millilux; a unit from another dimension throws InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Illuminance)
            {
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
            }
            // The struct stores a bare double that is always in millilux, so conversion has to
            // come first; 0.5 lux becomes a Value of 500 here.
            return new IlluminanceMilliluxValue(value.ConvertTo((DimUnitId)IlluminanceUnit.Millilux).Value);
        }

        /// <summary>Applies an implicit conversion to /> <see cref="IlluminanceValue" />.</summary>
        public static implicit operator IlluminanceValue(IlluminanceMilliluxValue value) => new IlluminanceValue(value.Value, value.Unit);

        /// <summary>Applies an implicit conversion from /> <see cref="IlluminanceValue" />.</summary>
        public static implicit operator IlluminanceMilliluxValue(IlluminanceValue value) => new IlluminanceMilliluxValue(value.ConvertTo(IlluminanceUnit.Millilux).Value);

        /// <summary>Applies an implicit conversion to /> <see cref="double" />.</summary>
        public static implicit operator double(IlluminanceMilliluxValue value) => value.Value;

        /// <summary>Applies an implicit conversion from /> <see cref="double" />.</summary>
        public static implicit operator IlluminanceMilliluxValue(double value) => new IlluminanceMilliluxValue(value);

        /// <summary>Applies the equality operator ==@.</summary>
        public static bool operator ==(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left == (DimValue)right;

        /// <summary>Applies the non-equality operator !=@.</summary>
        public static bool operator !=(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left != (DimValue)right;

        /// <summary>Applies the less-than operator <.</summary>
        public static bool operator <(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left < (DimValue)right;

        /// <summary>Applies the less-than or equal operator <=.</summary>
        public static bool operator <=(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left <= (DimValue)right;

        /// <summary>Applies the greater-than operator >.</summary>
        public static bool operator >(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left > (DimValue)right;

        /// <summary>Applies the greater-than or equal operator >=.</summary>
        public static bool operator >=(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>Applies the unary negation operator -.</summary>
        public static IlluminanceMilliluxValue operator -(IlluminanceMilliluxValue dv)
        {
            // Negation needs no unit conversion, so it works on the raw millilux double.
            return new IlluminanceMilliluxValue(-dv.Value);
        }

        /// <summary>Applies the addition operator +.</summary>
        public static IlluminanceMilliluxValue operator +(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (IlluminanceMilliluxValue)((DimValue)left + (DimValue)right);

        /// <summary>Applies the subtraction operator -.</summary>
        public static IlluminanceMilliluxValue operator -(IlluminanceMilliluxValue left, IlluminanceMilliluxValue right) => (IlluminanceMilliluxValue)((DimValue)left - (DimValue)right);

        /// <summary>Applies the multiplication operator *.</summary>
        public static IlluminanceMilliluxValue operator *(IlluminanceMilliluxValue left, double right)
        {
            // Scaling by a plain double keeps millilux, so 400 millilux times 0.5 gives 200
            // millilux.
            return new IlluminanceMilliluxValue(left.Value * right);
        }

        /// <summary>Applies the multiplication operator *.</summary>
        public static IlluminanceMilliluxValue operator *(double left, IlluminanceMilliluxValue right)
        {
            // Mirror of the right-hand scalar form, so either operand order gives the same
            // millilux result.
            return new IlluminanceMilliluxValue(left * right.Value);
        }

        /// <summary>Applies the multiplication operator *.</summary>
        public static DimValue operator *(IlluminanceMilliluxValue left, DimValue right) => (DimValue)left * right;

        /// <summary>Applies the division operator /.</summary>
        public static IlluminanceMilliluxValue operator /(IlluminanceMilliluxValue left, double right) => (IlluminanceMilliluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>Applies the division operator /.</summary>
        public static DimValue operator /(double left, IlluminanceMilliluxValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>Applies the division operator /.</summary>
        public static DimValue operator /(IlluminanceMilliluxValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Converts the specified string representation of the value of a dimensional unit to its
        /// <see cref="IlluminanceMilliluxValue" /> equivalent. A return value indicates whether the conversion succeeded or
        /// failed.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <param name="dv">An <see cref="IlluminanceMilliluxValue" /> value that contains the converted value.</param>
        /// <returns>
        /// <value>true</value> if <paramref name="s" /> was converted successfully; otherwise, <value>false</value>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        public static bool TryParse(string s, out IlluminanceMilliluxValue dv)
        {
            // Bare numeric text is read as millilux because that is the default unit passed; text
            // naming lux is rescaled by the cast, so "1 lx" becomes 1000.
            if (DimValue.TryParse(s, IlluminanceMilliluxUnit.Instance.Id, out var baseDimValue))
            {
                // The cast throws when the parsed unit belongs to another dimension, so this Try
                // method can still throw.
                dv = (IlluminanceMilliluxValue)baseDimValue;
                return true;
            }
            // On failure the out value is 0 millilux, which cannot be told apart from a parsed
            // zero; rely on the return value instead.
            dv = default(IlluminanceMilliluxValue);
            return false;
        }

        /// <summary>
        /// Converts the specified string representation of the value of a dimensional unit to its
        /// <see cref="IlluminanceMilliluxValue" /> equivalent using <see paramref="provider" />,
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
        /// <param name="dv">An <see cref="IlluminanceMilliluxValue" /> value that contains the converted value.</param>
        /// <returns>
        /// <value>true</value> if <paramref name="s" /> was converted successfully; otherwise, <value>false</value>.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceMilliluxValue dv)
        {
            // Same default-unit rule as the short overload, with the given provider and
            // preferences or their documented fallbacks.
            if (DimValue.TryParse(s, provider, preferences, IlluminanceMilliluxUnit.Instance.Id, out var baseDimValue))
            {
                dv = (IlluminanceMilliluxValue)baseDimValue;
                return true;
            }
            dv = default(IlluminanceMilliluxValue);
            return false;
        }

        /// <summary>
        /// Converts the string representation of a value of a dimensional unit to its <see cref="IlluminanceMilliluxValue" /> equivalent.
        /// </summary>
        /// <param name="s">A string that contains the value of the dimensional unit to convert.</param>
        /// <returns>An <see cref="IlluminanceMilliluxValue" /> that contains the converted value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        /// <exception cref="FormatException"><paramref name="s" /> could not be parsed.</exception>
        public static IlluminanceMilliluxValue Parse(string s)
        {
            // Unitless text is taken as millilux, and text in a unit of another dimension is
            // rejected by the cast with InvalidCastException.
            return (IlluminanceMilliluxValue)DimValue.Parse(s, IlluminanceMilliluxUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the string representation of a value of a dimensional unit to its
        /// <see cref="IlluminanceMilliluxValue" /> equivalent using <paramref name="provider" />,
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
        /// <returns>An <see cref="IlluminanceMilliluxValue" /> that contains the converted value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="s" /> is <value>null</value>.</exception>
        /// <exception cref="FormatException"><paramref name="s" /> could not be parsed.</exception>
        public static IlluminanceMilliluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Same millilux default as the short overload, using the given provider and
            // preferences.
            return (IlluminanceMilliluxValue)DimValue.Parse(s, IlluminanceMilliluxUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IlluminanceMilliluxValue" /> structure to the specified value.
        /// </summary>
        /// <param name="value">The value of a dimensional unit.</param>
        public IlluminanceMilliluxValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IlluminanceMilliluxValue" /> structure with a value converted from the specified string.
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
        public IlluminanceMilliluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var otherDimValue = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Millilux, provider, preferences);
            // The stored number is always rescaled to millilux, whatever illuminance unit the text
            // named.
            Value = otherDimValue.ConvertTo((DimUnitId)IlluminanceUnit.Millilux).Value;
        }

        /// <summary>
        /// Gets or sets the value of a dimensional unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the <see cref="IlluminanceMilliluxUnit" /> of this value.
        /// </summary>
        public IlluminanceUnit Unit => IlluminanceUnit.Millilux;

        /// <summary>
        /// Derived from the fixed Unit, so the interface id and the stored Value always agree on
        /// millilux.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Expects the millilux id to be registered in DimUnitRepository; the indexer fails
        /// otherwise.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a new <see cref="IlluminanceMilliluxValue" /> defined by the absolute value of this <see cref="IlluminanceMilliluxValue" />.
        /// </summary>
        public IlluminanceMilliluxValue Abs()
        {
            return new IlluminanceMilliluxValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts /> this instance to <see cref="IlluminanceValue" />.
        /// </summary>
        public IlluminanceValue ToStandardUnit()
        {
            // Millilux is checked for being standard; when it is not, the value is converted to
            // lux below.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (IlluminanceValue)this;
            }

            // The conversion targets lux, so 2500 millilux comes back as an IlluminanceValue of
            // 2.5 lux.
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
        /// Determines whether this instance of <see cref="IlluminanceMilliluxValue" /> can convert to <see cref="IlluminanceValue" /> of specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// May target any unit DimUnitConverter accepts; check CanConvertTo first for units from
        /// other dimensions.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// The unit is never chosen automatically; large or small numbers stay in millilux whatever
        /// system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // A non-dimensional argument, null included, compares as equal instead of throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Wrapping the other value as a DimValue lets units differ, so 1000 millilux compares
            // equal to 1 lux.
            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
            {
                return -1;
            }
            // Values that are neither less nor greater, including pairs the DimValue operators
            // cannot order, return 0.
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
            // TypeCode.Object sends general Convert calls through ToType.
            return TypeCode.Object;
        }

        /// <inheritdoc />
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only double, string and the types handled in ToType are supported; every other
            // primitive conversion throws.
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
        /// Returns the raw millilux number, not lux; the provider is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Keeps the millilux unit and its number; no conversion to lux happens here.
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

            // Registered single-unit illuminance types are reached by unit conversion; 1500
            // millilux asked for as lux gives 1.5.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.Illuminance)
            {
                var dv = DimUnitConverter.Convert((DimValue)this, targetUnit.Id);
                // The target type is built through a constructor that takes one double.
                return Activator.CreateInstance(conversionType, dv.Value);
            }

            // Any type outside the illuminance dimension, or one not registered, throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Custom value used for serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Written as invariant-culture text in millilux, so the output does not depend on the
            // machine's culture.
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture has to match the getter, or culture-specific decimal
                // separators could misread the value.
                var dv = DimValue.Parse(value, Dimension.Illuminance, System.Globalization.CultureInfo.InvariantCulture);
                // Text written in lux is accepted too and rescaled, so "2 lx" is stored as a Value
                // of 2000.
                Value = dv.ConvertTo((DimUnitId)IlluminanceUnit.Millilux).Value;
            }
        }
    }
}
