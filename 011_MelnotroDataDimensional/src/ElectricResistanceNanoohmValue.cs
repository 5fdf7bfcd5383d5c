using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;
namespace Melnotro.Data.Dimensional
{
    #region ElectricResistanceNanoohmValue
    /// <summary>
    /// Specialized dimensional value for Electric Resistance dimension in nanoohm (nΩ).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter (typeof (ElectricResistanceNanoohmValueTypeConverter))]
    public struct ElectricResistanceNanoohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators
        /// <summary>
        /// Auto-convert the current value to <see cref="DimValue"/>.
        /// </summary>
        public static implicit operator DimValue(ElectricResistanceNanoohmValue value)
        {
            // Tags the number with this type's fixed unit, so every DimValue built here carries
            // nanoohm and can be converted to any other resistance unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Try to auto-convert given <see cref="DimValue"/> to current dimension value.
        /// </summary>
        public static explicit operator ElectricResistanceNanoohmValue(DimValue value)
        {
            // Only the dimension is checked, not the unit, so a value in ohm or picoohm is
            // accepted and rescaled below. Any other dimension fails with InvalidCastException
            // rather than a silently wrong number.
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }
            // The conversion rescales the magnitude. Half an ohm, for example, becomes 500000000
            // here, since one ohm is one billion nanoohm.
            return new ElectricResistanceNanoohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Nanoohm).Value);
        }
        /// <summary>
        /// Auto-convert given <see cref="ElectricResistanceNanoohmValue"/> to <see cref="ElectricResistanceValue"/>.
        /// </summary>
        public static implicit operator ElectricResistanceValue(ElectricResistanceNanoohmValue value)
        {
            // Keeps the nanoohm unit on the general value instead of rescaling, so the number
            // passes over unchanged.
            return new ElectricResistanceValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Auto-convert given <see cref="ElectricResistanceValue"/> to <see cref="ElectricResistanceNanoohmValue"/>.
        /// </summary>
        public static implicit operator ElectricResistanceNanoohmValue(ElectricResistanceValue value)
        {
            // Unlike the DimValue cast, this one has no dimension check of its own. It relies on
            // ElectricResistanceValue holding only resistance units.
            return new ElectricResistanceNanoohmValue(value.ConvertTo(ElectricResistanceUnit.Nanoohm).Value);
        }
        /// <summary>
        /// Auto-convert given dimension value to <see cref="double"/>.
        /// </summary>
        public static implicit operator double(ElectricResistanceNanoohmValue value)
        {
            // Returns the raw nanoohm number with the unit dropped. Mixing this result with a
            // double taken from a picoohm value gives a figure off by a factor of one thousand.
            return value.Value;
        }
        /// <summary>
        /// Auto-convert given <see cref="double"/> to <see cref="ElectricResistanceNanoohmValue"/>.
        /// </summary>
        public static implicit operator ElectricResistanceNanoohmValue(double value)
        {
            // A bare double is always read as nanoohm, so assigning 3.0 means 3 nΩ and not 3 Ω.
            return new ElectricResistanceNanoohmValue(value);
        }
        #endregion Conversion operators
        #region Comparison operators
        /// <summary>
        /// Check if given two dimensional values are equal.
        /// </summary>
        public static bool operator ==(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            // Equality goes through DimValue, so its rules apply, including any conversion or
            // tolerance it uses, and not a plain comparison of the two doubles.
            return (DimValue)left == (DimValue)right;
        }
        /// <summary>
        /// Check if given two dimensional values are not equal.
        /// </summary>
        public static bool operator !=(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is less than <paramref name="right"/> value.
        /// </summary>
        public static bool operator <(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is less than or equal to <paramref name="right"/> value.
        /// </summary>
        public static bool operator <=(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is greater than <paramref name="right"/> value.
        /// </summary>
        public static bool operator >(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is greater than or equal to <paramref name="right"/> value.
        /// </summary>
        public static bool operator >=(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion Comparison operators
        #region Arithmetic operators
        /// <summary>
        /// Negates a value the specified dimension value.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator -(ElectricResistanceNanoohmValue dv)
        {
            return new ElectricResistanceNanoohmValue(-dv.Value);
        }
        /// <summary>
        /// Adds two dimensional values.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator +(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            // Addition goes through DimValue and is cast back, so the result is rescaled to
            // nanoohm even if DimValue returns another resistance unit.
            return (ElectricResistanceNanoohmValue)((DimValue)left + (DimValue)right);
        }
        /// <summary>
        /// Subtracts two dimensional values.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator -(ElectricResistanceNanoohmValue left, ElectricResistanceNanoohmValue right)
        {
            return (ElectricResistanceNanoohmValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>
        /// Multiplies a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator *(ElectricResistanceNanoohmValue left, double right)
        {
            // Scaling by a plain number stays in nanoohm and needs no conversion, since the unit
            // cannot change.
            return new ElectricResistanceNanoohmValue(left.Value * right);
        }
        /// <summary>
        /// Multiplies a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator *(double left, ElectricResistanceNanoohmValue right)
        {
            return new ElectricResistanceNanoohmValue(left * right.Value);
        }
        /// <summary>
        /// Multiplies two specified dimensional values.
        /// </summary>
        public static DimValue operator *(ElectricResistanceNanoohmValue left, DimValue right)
        {
            // The result is a general DimValue, because multiplying by another dimension can give
            // a unit that is not resistance.
            return (DimValue)left * right;
        }
        /// <summary>
        /// Divides a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistanceNanoohmValue operator /(ElectricResistanceNanoohmValue left, double right)
        {
            // Division by zero follows double rules, giving infinity or NaN rather than an
            // exception. The cast back runs the dimension check, which always passes here.
            return (ElectricResistanceNanoohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        /// <summary>
        /// Divides a dimensional value by a specified value.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceNanoohmValue right)
        {
            // The number is wrapped as dimensionless, so the result has an inverse-resistance unit
            // and is returned as a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>
        /// Divides a specified dimensional value by another specified dimensional value.
        /// </summary>
        public static DimValue operator /(ElectricResistanceNanoohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion Arithmetic operators

        #region Static methods
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Nanoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// True if parsing was successful, false otherwise.
        /// </returns>
        public static bool TryParse(string s, out ElectricResistanceNanoohmValue dv)
        {
            DimValue dimValue;
            // Text with no unit is read as nanoohm. Text with another unit is accepted as long as
            // the cast below allows it.
            bool result = DimValue.TryParse(s, ElectricResistanceNanoohmUnit.Instance.Id, out dimValue);
            if (result)
            {
                // This cast can still throw InvalidCastException after a successful parse, for
                // example when the text carries a unit of another dimension.
                dv = (ElectricResistanceNanoohmValue)dimValue;
                return result;
            }
            else
            {
                // On failure the out value is the default, a zero in nanoohm, so callers must
                // check the return value and not the output.
                dv = default(ElectricResistanceNanoohmValue);
                return result;
            }
        }
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Nanoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// True if parsing was successful, false otherwise.
        /// </returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceNanoohmValue dv)
        {
            DimValue dimValue;
            // This overload passes its arguments in a different order from Parse, with provider
            // and preferences before the default unit.
            bool result = DimValue.TryParse (s, provider, preferences, ElectricResistanceNanoohmUnit.Instance.Id, out dimValue);
            if (result)
            {
                // As in the simpler overload, a parsed value of the wrong dimension throws here
                // instead of making the method return false.
                dv = (ElectricResistanceNanoohmValue)dimValue;
                return result;
            }
            else
            {
                dv = default(ElectricResistanceNanoohmValue);
                return result;
            }
        }
           /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Nanoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// Parsed value.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// If the provided string <paramref name="s"/> is NULL.
        /// </exception>
        /// <exception cref="FormatException">
        /// If the provided string <paramref name="s"/> was not a well formatted dimension value.
        /// </exception>
        public static ElectricResistanceNanoohmValue Parse(string s)
        {
            // Parses, then casts, so text with a unit of another dimension raises
            // InvalidCastException and not FormatException.
            return (ElectricResistanceNanoohmValue)DimValue.Parse(s, ElectricResistanceNanoohmUnit.Instance.Id);
        }
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Nanoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// Parsed value.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// If the provided string <paramref name="s"/> is NULL.
        /// </exception>
        /// <exception cref="FormatException">
        /// If the provided string <paramref name="s"/> was not a well formatted dimension value.
        /// </exception>
        public static ElectricResistanceNanoohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceNanoohmValue)DimValue.Parse(s, ElectricResistanceNanoohmUnit.Instance.Id, provider, preferences);
        }
        #endregion Static methods
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistanceNanoohmValue"/> dim value
        /// with given parameter.
        /// </summary>
        /// <param name="value">
        /// Value to initialized with, in Nano-ohm unit.
        /// </param>
        public ElectricResistanceNanoohmValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistanceNanoohmValue"/> dim value
        /// with given string and an optional format provider.
        /// </summary>
        /// <param name="s">
        /// Value to initialized with, in a format parsable by
        /// <see cref="DimValue.Parse(string, IFormatProvider)"/> method.
        /// </param>
        public ElectricResistanceNanoohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Nanoohm, provider, preferences);
            // Whatever resistance unit the text holds, it is stored rescaled to nanoohm, because
            // Value has no unit of its own.
            Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Nanoohm).Value;
        }

        #endregion Constructors
        #region Dimensional value instance members
        /// <summary>
        /// Value in nanoohm unit.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Unit for <see cref="Value"/> property.
        /// </summary>
        public ElectricResistanceUnit Unit { get { return ElectricResistanceUnit.Nanoohm; } }
        /// <inheritdoc/>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <inheritdoc/>
        /// <remarks>No casts or allocations performed when using this method.</remarks>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
        /// <summary>
        /// Returns a dimension value whose value is the absolute value of the current dimension value.
        /// </summary>
        /// <returns>
        /// New dimension value which instance is having the absolute value of this value instance.
        /// </returns>
        public ElectricResistanceNanoohmValue Abs()
        {
            return new ElectricResistanceNanoohmValue(Math.Abs(Value));
        }
        /// <summary>
        /// Converts the value in its standard unit type.
        /// </summary>
        /// <returns>
        /// The value in its standard unit type as <see cref="ElectricResistanceValue"/>.
        /// </returns>
        /// <remarks>
        /// Standard unit is the base unit for a given dimension. E.g. for mm dimension the standard
        /// unit is mm whereas for mil it is mil.
        /// </remarks>
        public ElectricResistanceValue ToStandardUnit()
        {
            // The standard-unit check comes from the repository entry for nanoohm, so the ohm
            // conversion below runs only when nanoohm is not marked standard.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricResistanceValue)this;
            return (ElectricResistanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricResistanceUnit.Ohm);
        }
        /// <summary>
        /// Converts this value to given unit.
        /// </summary>
        /// <param name="unit">
        /// Unit to convert current value to.
        /// </param>
        /// <returns>
        /// Value converted in the specified unit.
        /// </returns>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }
        /// <inheritdoc/>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on this type's fixed unit and never on the current Value.
            return DimUnitConverter.CanConvert ((DimUnitId)Unit, dimUnitId);
        }
        /// <inheritdoc/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }
        /// <inheritdoc/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Always keeps nanoohm, whatever the preferred system. This fixed-unit type never
            // picks another unit.
            return this;
        }
        #endregion Dimensional value instance members
        #region IComparable interface implementation
        /// <inheritdoc/>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, including null, compares as equal (0), so
            // a sort over mixed objects will not order those items.
            if(!(other is IDimValue))
            {
                return 0;
            }
            else
            {
                // The other value is wrapped as a DimValue, so values in other resistance units
                // are compared by magnitude. Other dimensions are left to DimValue's comparison
                // operators.
                DimValue otherDimValue = new DimValue((IDimValue)other);
                if((DimValue)this < otherDimValue)
                {
                    return -1;
                }
                else if((DimValue)this > otherDimValue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion IComparable interface implementation
        #region Object overrides
        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Call DimValue.Equals because it handles the conversion from given value to a DimValue.
            return ((DimValue)this).Equals(obj);
        }
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash comes from the DimValue form, so it agrees with Equals across types that
            // compare equal through DimValue.
            return ((DimValue)this).GetHashCode();
        }
        /// <inheritdoc/>
        public override string ToString()
        {
            // Invariant culture with unit.
            return ((DimValue)this).ToString(true);
        }
        /// <summary>
        /// Returns a string representation of the current instance with given parameters.
        /// </summary>
        /// <param name="provider">
        /// Number formatting provider.
        /// </param>
        /// <returns>
        /// Some string representation of the instance.
        /// </returns>
        /// <remarks>
        /// This method must not be abused. Please use suitable <see cref="IDimPreferences"/>
        /// and <see cref="IFormattable"/> interfaces. Use this version only when in dependency freaking hell...
        /// </remarks>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Invariant culture with unit.
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        /// <akin to="IFormattable.ToString"/>
        public string ToString(string format)
        {
            // Invariant culture with unit.
            return ((DimValue)this).ToString(format, true);
        }
        /// <akin to="IFormattable.ToString"/>
        public string ToString(string format, IFormatProvider provider)
        {
            // With unit.
            return ((DimValue)this).ToString(format, provider, true);
        }
        /// <akin to="IFormattable.ToString"/>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // With unit.
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        /// <summary>
        /// Returns a string representation of the current instance that can be parsed again by
        /// specific DimValue types
        /// </summary>
        /// <returns>
        /// Some string
        /// </returns>
        /// <remarks>
        /// The string is localized to an invariant culture and includes the string representation
        /// of the unit, if set.
        /// </remarks>
        public string ToInvariantAsIsString()
        {
            // This form is what SerValue writes, so any change here changes stored data and must
            // stay readable by the SerValue setter.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion Object overrides
        #region IConvertible interface implementation
        /// <inheritdoc/>
        System.TypeCode IConvertible.GetTypeCode()
        {
            // Reports Object so that Convert routes general conversions to ToType.
            return System.TypeCode.Object;
        }
        /// <inheritdoc/>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Uses the provider-based ToString with no preferences, so the text includes the unit.
            return ToString(provider);
        }
        /// <inheritdoc/>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        /// <inheritdoc/>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the raw nanoohm number, with no scaling to ohm.
            return Value;
        }
        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricResistanceValue))
            {
                return (ElectricResistanceValue)this;
            }
            else if(conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble (provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                // A request for the interface is answered with a DimValue. This assumes DimValue
                // implements IDimValue.
                return (DimValue)this;
            }
            else
            {
                IDimUnit unit;
                // Any other type is accepted only if the repository maps it to a resistance unit.
                // That type must then have a constructor that takes a single double.
                if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                    unit.Dimension == Dimension.ElectricResistance)
                {
                    // The value is rescaled before construction, so the new instance gets the
                    // magnitude in its own unit and not the nanoohm number.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
                else
                {
                    // Any type not listed above, including other dimensions, is refused with
                    // NotSupportedException.
                    throw new NotSupportedException();
                }
            }
        }
        #endregion IConvertible interface implementation
        #region Serialization support
        /// <summary>
        /// Serialized as invariant text with the unit and not as a raw double, so the data records
        /// its own unit and cannot be misread under another culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue 
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // The stored text may hold any resistance unit. The parse is limited to this
                // dimension and uses the invariant culture, so it matches what the getter writes.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Nanoohm).Value;
            }
        }
        #endregion Serialization support
        #region Static fields
        /// <summary>
        /// Zero value in nanoohm.
        /// </summary>
        public static readonly ElectricResistanceNanoohmValue Zero = new ElectricResistanceNanoohmValue(0d);
        #endregion Static fields
    }
    #endregion ElectricResistanceNanoohmValue
}
