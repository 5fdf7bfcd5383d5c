namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.Properties;
    using TypeConverters;

    /// <summary>
    /// Represents a specific value useful to represent a value with square units (e.g. it can be cast)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SquareSquareMilValueTypeConverter))]
    public struct SquareSquareMilValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the unset default value.
        /// </summary>
        public static readonly SquareSquareMilValue Zero = new SquareSquareMilValue(0);

        /// <summary>
        /// Initializes a new instance of the <see cref="SquareSquareMilValue"/> class from the specified value.
        /// </summary>
        /// <param name="value">The double precision value.</param>
        public SquareSquareMilValue(double value)
        {
            // The stored number is always in square mils; no unit conversion happens here, so 2.5
            // means 2.5 square mils.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SquareSquareMilValue"/> class from the specified value.
        /// </summary>
        /// <param name="s">A string used to read the metric value held by this value.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific formatting conventions. If null, the current culture is used.</param>
        /// <param name="preferences">An IDimPreferences or null</param>
        public SquareSquareMilValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var unitless = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareMil, provider, preferences);
            // Only the converted number is kept, because the unit of this type is fixed to square
            // mils and cannot be stored per instance.
            Value = unitless.ConvertTo((DimUnitId)SquareUnit.SquareMil).Value;
        }

        /// <summary>
        /// Gets or sets the internal value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of this SquareSquareMilValue
        /// </summary>
        public SquareUnit Unit { get { return SquareUnit.SquareMil; } }

        /// <see cref="IDimValue"/>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <see cref="IDimValue"/>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Widening to DimValue keeps the square mil unit id, so all comparison and addition below
        /// run through DimValue with units attached.
        /// </summary>
        public static implicit operator DimValue(SquareSquareMilValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator SquareSquareMilValue(DimValue value)
        {
            // A value of another dimension, such as a length, is rejected here rather than
            // converted, so the cast fails with InvalidCastException instead of producing a
            // meaningless number.
            if (value.DimUnit.Dimension != Dimension.Square)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));

            // Any square unit is accepted and rescaled into square mils before the number is
            // stored.
            return new SquareSquareMilValue(value.ConvertTo((DimUnitId)SquareUnit.SquareMil).Value);
        }

        public static implicit operator SquareValue(SquareSquareMilValue value)
        {
            return new SquareValue(value.Value, value.Unit);
        }

        public static implicit operator SquareSquareMilValue(SquareValue value)
        {
            // The SquareValue may hold any square unit; it is converted to square mils first, so
            // an implicit assignment never keeps a foreign unit's number.
            return new SquareSquareMilValue(value.ConvertTo(SquareUnit.SquareMil).Value);
        }

        public static implicit operator double(SquareSquareMilValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in square mils with no conversion.
        /// </summary>
        public static implicit operator SquareSquareMilValue(double value)
        {
            return new SquareSquareMilValue(value);
        }

        public static bool operator ==(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            // Equality is delegated to DimValue so it follows the same rule as comparisons between
            // values in different units.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SquareSquareMilValue operator -(SquareSquareMilValue dv)
        {
            return new SquareSquareMilValue(-dv.Value);
        }

        public static SquareSquareMilValue operator +(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            // Addition goes through DimValue and is cast back, so the result is again expressed in
            // square mils.
            return (SquareSquareMilValue)((DimValue)left + (DimValue)right);
        }

        public static SquareSquareMilValue operator -(SquareSquareMilValue left, SquareSquareMilValue right)
        {
            return (SquareSquareMilValue)((DimValue)left - (DimValue)right);
        }

        public static SquareSquareMilValue operator *(SquareSquareMilValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so 3 square mils times 2 gives 6 square
            // mils.
            return new SquareSquareMilValue(left.Value * right);
        }

        public static SquareSquareMilValue operator *(double left, SquareSquareMilValue right)
        {
            return new SquareSquareMilValue(left * right.Value);
        }

        public static DimValue operator *(SquareSquareMilValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static SquareSquareMilValue operator /(SquareSquareMilValue left, double right)
        {
            // The quotient is wrapped in a DimValue and cast back through the dimension check; the
            // stored unit stays square mils.
            return (SquareSquareMilValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SquareSquareMilValue right)
        {
            // The double is treated as dimensionless, so the result is a DimValue whose unit is
            // the inverse of an area rather than a SquareSquareMilValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SquareSquareMilValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Parses a text and instantiates a SquareSquareMilValue according to the supplied format/provider and unit preferences
        /// </summary>
        /// <param name="s">The text</param>
        /// <param name="dv">SquareSquareMilValue instance</param>
        /// <returns>True if the input could be interpreted, otherwise false</returns>
        public static bool TryParse(string s, out SquareSquareMilValue dv)
        {
            DimValue unitless;
            // The unit id is passed as the default unit for text that carries no unit of its own.
            var result = DimValue.TryParse(s, SquareSquareMilUnit.Instance.Id, out unitless);
            // On failure the out value is set to the default, which holds zero, so callers must
            // check the returned flag rather than the value.
            if (result)
                dv = (SquareSquareMilValue)unitless;
            else
                dv = default(SquareSquareMilValue);

            return result;
        }

        /// <summary>
        /// Parses a text and instantiates a SquareSquareMilValue according to the supplied format/provider and unit preferences
        /// </summary>
        /// <param name="s">The text</param>
        /// <param name="provider">The format provider, by default CultureInfo.CurrentCulture</param>
        /// <param name="preferences">Defines the preferences. Optional.</param>
        /// <param name="dv">SquareSquareMilValue instance</param>
        /// <returns>True if the input could be interpreted, otherwise false</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareMilValue dv)
        {
            DimValue unitless;
            var result = DimValue.TryParse(s, provider, preferences, SquareSquareMilUnit.Instance.Id, out unitless);
            if (result)
                dv = (SquareSquareMilValue)unitless;
            else
                dv = default(SquareSquareMilValue);

            return result;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to a <see cref="SquareSquareMilValue"/> instance.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert. The string is expected to use a culture independent format.</param>
        /// <returns>A <see cref="SquareSquareMilValue"/> instance holding the converted value of the input.</returns>
        public static SquareSquareMilValue Parse(string s)
        {
            // The square mil unit id is the fallback unit for input that has no unit.
            return (SquareSquareMilValue)DimValue.Parse(s, SquareSquareMilUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to a <see cref="SquareSquareMilValue"/> instance.
        /// A parameter specifies the format of the input and a parameter provides culture-specific formatting information.
        /// </summary>
        /// <param name="s">A string containing a dimensional value to convert.</param>
        /// <param name="provider">An IFormatProvider that supplies culture-specific formatting information. If null, the current culture is used.</param>
        /// <param name="preferences">If supplied, it is used to retrieve the preferred unit.</param>
        /// <returns>A SquareSquareMilValue instance holding the converted value of the input.</returns>
        public static SquareSquareMilValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (SquareSquareMilValue)DimValue.Parse(s, SquareSquareMilUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Gets or sets the value as an invariant string for serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Serialized as invariant text with unit so the value round-trips independent of
                // the current culture.
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing uses the invariant culture to match the getter; text in any square unit
                // is accepted and converted to square mils.
                var unitless = DimValue.Parse(value, Dimension.Square, CultureInfo.InvariantCulture, null);
                Value = unitless.ConvertTo((DimUnitId)SquareUnit.SquareMil).Value;
            }
        }

        /// <summary>
        /// Computes a new SquareSquareMilValue instance representing the absolute value.
        /// </summary>
        /// <returns>
        /// A new SquareSquareMilValue instance holding the absolute value.
        /// </returns>
        public SquareSquareMilValue Abs()
        {
            return new SquareSquareMilValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to its counterpart in standard unit of measure (same dimension, but standard unit).
        /// </summary>
        public SquareValue ToStandardUnit()
        {
            // When the unit is not the standard one, the value is converted to square metres.
            return ((IDimValue)this).DimUnit.IsStandard ? (SquareValue)this : (SquareValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SquareUnit.SquareMetre);
        }

        /// <summary>
        /// Converts the value to the specific <see cref="SquareUnit"/>.
        /// </summary>
        public SquareValue ConvertTo(SquareUnit unit)
        {
            return (SquareValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <see cref="IDimValue.CanConvertTo"/>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <see cref="IDimValue.ConvertTo"/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <see cref="IDimValue.AutoSelectUnit"/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit of this type is fixed, so unit auto-selection returns the value unchanged
            // and ignores the preferred system.
            return this;
        }

        /// <summary>
        /// Compares the value of this <see cref="SquareSquareMilValue"/> instance
        /// to a specified <see cref="object"/> and returns an integer that indicates whether
        /// the value of this instance is less than, equal to, or greater than
        /// the value of the specified <see cref="object"/>.
        /// </summary>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) rather than
            // throwing.
            if (!(other is IDimValue))
                return 0;

            // The other value is compared through DimValue, so values in different square units
            // are ordered by their converted magnitude.
            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
                return -1;

            if ((DimValue)this > otherDv)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns a value indicating whether the value of the current instance is equal to the value of a specified object.
        /// </summary>
        /// <param name="obj">An object</param>
        /// <returns>true if the obj argument is a SquareSquareMilValue instance and its value is equal to the value of the current SquareSquareMilValue instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Equality is decided by DimValue, so the result depends on how DimValue treats the
            // passed object, not only on it being this exact type.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue used by Equals, keeping equal values with
            // equal hashes.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit).
        /// </summary>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object.</returns>
        public override string ToString()
        {
            // The true argument asks DimValue to include the unit in the text.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit), using the supplied format and culture-specific format information.
        /// </summary>
        /// <param name="provider">A format provider that supplies culture-specific formatting information about this instance. If null the current culture is used.</param>
        /// <param name="preferences">A reference to user preferences</param>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object in the provided format.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit), using the supplied format.
        /// </summary>
        /// <param name="format">A valid format string for Double with optional unit representation (e.g. "G17", "E3", "F2", ...).</param>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object in the provided format.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit), using the supplied format and culture-specific format information.
        /// </summary>
        /// <param name="format">A valid format string for Double with optional unit representation (e.g. "G17", "F2", ...).</param>
        /// <param name="provider">A format provider that supplies culture-specific formatting information about this instance. If null the current culture is used.</param>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object in the provided format.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit), using the supplied format and culture-specific format information.
        /// </summary>
        /// <param name="format">A valid format string for Double with optional unit representation (e.g. "G17", "F2", ...).</param>
        /// <param name="provider">A format provider that supplies culture-specific formatting information about this instance. If null the current culture is used.</param>
        /// <param name="preferences">A reference to user preferences</param>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object in the provided format.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value to a string representation (with unit), using as few decimals as necessary - ensuring no loss of precision - in an invariant culture as-is and without explicit sign in front of positive numbers (i. e. no leading "+").
        /// </summary>
        /// <returns>A string representation of the value of the current SquareSquareMilValue object in an invariant culture as-is but without explicit sign in front of positive numbers (i. e. no leading "+").</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible
        /// <summary>
        /// Object is reported because this is a unit-bearing struct, not one of the primitive type
        /// codes.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts to a string representation (with unit)
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalid Cast
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Cast to double
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Cast natural values (i.e. same <see cref="Dimension"/> types) to expected type or type of corresonding unit
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // SquareValue, double, DimValue and IDimValue are handled directly before the unit
            // repository lookup.
            if (conversionType == typeof(SquareValue))
                return (SquareValue)this;

            if ((conversionType == typeof(double)))
                return ((IConvertible)this).ToDouble(provider);

            if ((conversionType == typeof(DimValue)))
                return (DimValue)this;

            // A request for the interface returns a DimValue instance, which implements it.
            if ((conversionType == typeof(IDimValue)))
                return (DimValue)this;

            IDimUnit dimUnit;
            // Other target types are accepted only when the repository maps the type to a square
            // unit; the value is then converted into that unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.Square)
                {
                    var converted = DimUnitConverter.Convert(this, dimUnit.Id);
                    // The target type is expected to have a constructor taking one double holding
                    // the number in its own unit.
                    return Activator.CreateInstance(conversionType, converted.Value);
                }
            }

            // Targets of other dimensions or unknown types are refused.
            throw new NotSupportedException();
        }
        #endregion
    }
}
