using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;
namespace Melnotro.Data.Dimensional
{
    #region ElectricResistancePicoohmValue
    /// <summary>
    /// Specialized dimensional value for Electric Resistance dimension in picoohm (pΩ).
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter (typeof (ElectricResistancePicoohmValueTypeConverter))]
    public struct ElectricResistancePicoohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators
        /// <summary>
        /// Auto-convert the current value to <see cref="DimValue"/>.
        /// </summary>
        public static implicit operator DimValue(ElectricResistancePicoohmValue value)
        {
            // Tags the number with this type's fixed unit, so every DimValue built here carries
            // picoohm and can be converted to any other resistance unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Try to auto-convert given <see cref="DimValue"/> to current dimension value.
        /// </summary>
        public static explicit operator ElectricResistancePicoohmValue(DimValue value)
        {
            // Only the dimension is checked, not the unit, so a value in ohm or nanoohm is
            // accepted and rescaled below. Any other dimension fails with InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }
            // The conversion rescales the magnitude. Two nanoohm, for example, becomes 2000 here.
            return new ElectricResistancePicoohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Picoohm).Value);
        }
        /// <summary>
        /// Auto-convert given <see cref="ElectricResistancePicoohmValue"/> to <see cref="ElectricResistanceValue"/>.
        /// </summary>
        public static implicit operator ElectricResistanceValue(ElectricResistancePicoohmValue value)
        {
            // Keeps the picoohm unit on the general value instead of rescaling.
            return new ElectricResistanceValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Auto-convert given <see cref="ElectricResistanceValue"/> to <see cref="ElectricResistancePicoohmValue"/>.
        /// </summary>
        public static implicit operator ElectricResistancePicoohmValue(ElectricResistanceValue value)
        {
            // This cast has no dimension check of its own. It relies on ElectricResistanceValue
            // holding only resistance units.
            return new ElectricResistancePicoohmValue(value.ConvertTo(ElectricResistanceUnit.Picoohm).Value);
        }
        /// <summary>
        /// Auto-convert given dimension value to <see cref="double"/>.
        /// </summary>
        public static implicit operator double(ElectricResistancePicoohmValue value)
        {
            // Returns the raw picoohm number with the unit dropped. It differs by a factor of one
            // thousand from the same resistance held as nanoohm.
            return value.Value;
        }
        /// <summary>
        /// Auto-convert given <see cref="double"/> to <see cref="ElectricResistancePicoohmValue"/>.
        /// </summary>
        public static implicit operator ElectricResistancePicoohmValue(double value)
        {
            // A bare double is always read as picoohm, so assigning 3.0 means 3 pΩ.
            return new ElectricResistancePicoohmValue(value);
        }
        #endregion Conversion operators
        #region Comparison operators
        /// <summary>
        /// Check if given two dimensional values are equal.
        /// </summary>
        public static bool operator ==(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            // Equality goes through DimValue, so its rules apply, and not a plain comparison of
            // the doubles.
            return (DimValue)left == (DimValue)right;
        }
        /// <summary>
        /// Check if given two dimensional values are not equal.
        /// </summary>
        public static bool operator !=(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is less than <paramref name="right"/> value.
        /// </summary>
        public static bool operator <(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is less than or equal to <paramref name="right"/> value.
        /// </summary>
        public static bool operator <=(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is greater than <paramref name="right"/> value.
        /// </summary>
        public static bool operator >(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        /// <summary>
        /// Check if given <paramref name="left"/> value is greater than or equal to <paramref name="right"/> value.
        /// </summary>
        public static bool operator >=(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion Comparison operators
        #region Arithmetic operators
        /// <summary>
        /// Negates a value the specified dimension value.
        /// </summary>
        public static ElectricResistancePicoohmValue operator -(ElectricResistancePicoohmValue dv)
        {
            return new ElectricResistancePicoohmValue(-dv.Value);
        }
        /// <summary>
        /// Adds two dimensional values.
        /// </summary>
        public static ElectricResistancePicoohmValue operator +(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            // Addition goes through DimValue and is cast back, so the result is rescaled to
            // picoohm.
            return (ElectricResistancePicoohmValue)((DimValue)left + (DimValue)right);
        }
        /// <summary>
        /// Subtracts two dimensional values.
        /// </summary>
        public static ElectricResistancePicoohmValue operator -(ElectricResistancePicoohmValue left, ElectricResistancePicoohmValue right)
        {
            return (ElectricResistancePicoohmValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>
        /// Multiplies a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistancePicoohmValue operator *(ElectricResistancePicoohmValue left, double right)
        {
            // Scaling by a plain number stays in picoohm and needs no conversion.
            return new ElectricResistancePicoohmValue(left.Value * right);
        }
        /// <summary>
        /// Multiplies a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistancePicoohmValue operator *(double left, ElectricResistancePicoohmValue right)
        {
            return new ElectricResistancePicoohmValue(left * right.Value);
        }
        /// <summary>
        /// Multiplies two specified dimensional values.
        /// </summary>
        public static DimValue operator *(ElectricResistancePicoohmValue left, DimValue right)
        {
            // The result is a general DimValue, because the product may not be a resistance.
            return (DimValue)left * right;
        }
        /// <summary>
        /// Divides a dimensional value by a specified value.
        /// </summary>
        public static ElectricResistancePicoohmValue operator /(ElectricResistancePicoohmValue left, double right)
        {
            // Division by zero follows double rules, giving infinity or NaN and no exception.
            return (ElectricResistancePicoohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        /// <summary>
        /// Divides a dimensional value by a specified value.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistancePicoohmValue right)
        {
            // The number is wrapped as dimensionless, so the result has an inverse-resistance unit
            // and is returned as a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>
        /// Divides a specified dimensional value by another specified dimensional value.
        /// </summary>
        public static DimValue operator /(ElectricResistancePicoohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion Arithmetic operators

        #region Static methods
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Picoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// True if parsing was successful, false otherwise.
        /// </returns>
        public static bool TryParse(string s, out ElectricResistancePicoohmValue dv)
        {
            DimValue dimValue;
            // Text with no unit is read as picoohm.
            bool result = DimValue.TryParse(s, ElectricResistancePicoohmUnit.Instance.Id, out dimValue);
            if (result)
            {
                // This cast can still throw after a successful parse if the text carries a unit of
                // another dimension.
                dv = (ElectricResistancePicoohmValue)dimValue;
                return result;
            }
            else
            {
                // On failure the out value is a zero in picoohm, so callers must check the return
                // value.
                dv = default(ElectricResistancePicoohmValue);
                return result;
            }
        }
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Picoohm for
        /// plain values.
        /// </summary>
        /// <returns>
        /// True if parsing was successful, false otherwise.
        /// </returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePicoohmValue dv)
        {
            DimValue dimValue;
            // This overload passes provider and preferences before the default unit, unlike Parse.
            bool result = DimValue.TryParse (s, provider, preferences, ElectricResistancePicoohmUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (ElectricResistancePicoohmValue)dimValue;
                return result;
            }
            else
            {
                dv = default(ElectricResistancePicoohmValue);
                return result;
            }
        }
           /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Picoohm for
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
        public static ElectricResistancePicoohmValue Parse(string s)
        {
            // Text with a unit of another dimension raises InvalidCastException here and not
            // FormatException.
            return (ElectricResistancePicoohmValue)DimValue.Parse(s, ElectricResistancePicoohmUnit.Instance.Id);
        }
        /// <summary>
        /// Parse given string to specific dimension value type assuming the unit as Picoohm for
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
        public static ElectricResistancePicoohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePicoohmValue)DimValue.Parse(s, ElectricResistancePicoohmUnit.Instance.Id, provider, preferences);
        }
        #endregion Static methods
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistancePicoohmValue"/> dim value
        /// with given parameter.
        /// </summary>
        /// <param name="value">
        /// Value to initialized with, in Pico-ohm unit.
        /// </param>
        public ElectricResistancePicoohmValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricResistancePicoohmValue"/> dim value
        /// with given string and an optional format provider.
        /// </summary>
        /// <param name="s">
        /// Value to initialized with, in a format parsable by
        /// <see cref="DimValue.Parse(string, IFormatProvider)"/> method.
        /// </param>
        public ElectricResistancePicoohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Picoohm, provider, preferences);
            // Whatever resistance unit the text holds, it is stored rescaled to picoohm.
            Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Picoohm).Value;
        }

        #endregion Constructors
        #region Dimensional value instance members
        /// <summary>
        /// Value in picoohm unit.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Unit for <see cref="Value"/> property.
        /// </summary>
        public ElectricResistanceUnit Unit { get { return ElectricResistanceUnit.Picoohm; } }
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
        public ElectricResistancePicoohmValue Abs()
        {
            return new ElectricResistancePicoohmValue(Math.Abs(Value));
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
            // The standard-unit check comes from the repository entry for picoohm, so the ohm
            // conversion below runs only when picoohm is not marked standard.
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
            // Always keeps picoohm, whatever the preferred system.
            return this;
        }
        #endregion Dimensional value instance members
        #region IComparable interface implementation
        /// <inheritdoc/>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, including null, compares as equal (0).
            if(!(other is IDimValue))
            {
                return 0;
            }
            else
            {
                // Wrapped as a DimValue, so values in other resistance units are compared by
                // magnitude.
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
            // The hash comes from the DimValue form, so it agrees with Equals.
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
            // This form is what SerValue writes, so any change here changes stored data.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion Object overrides
        #region IConvertible interface implementation
        /// <inheritdoc/>
        System.TypeCode IConvertible.GetTypeCode()
        {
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
            // Returns the raw picoohm number, with no scaling to ohm.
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
                return (DimValue)this;
            }
            else
            {
                IDimUnit unit;
                // Any other type is accepted only if the repository maps it to a resistance unit.
                // That type must have a constructor that takes a single double.
                if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                    unit.Dimension == Dimension.ElectricResistance)
                {
                    // The value is rescaled into the target unit before construction.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }
        #endregion IConvertible interface implementation
        #region Serialization support
        /// <summary>
        /// Serialized as invariant text with the unit, so the data records its own unit and cannot
        /// be misread under another culture.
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
                // Accepts stored text in any resistance unit and rescales it to picoohm, parsing
                // with the invariant culture to match the getter.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Picoohm).Value;
            }
        }
        #endregion Serialization support
        #region Static fields
        /// <summary>
        /// Zero value in picoohm.
        /// </summary>
        public static readonly ElectricResistancePicoohmValue Zero = new ElectricResistancePicoohmValue(0d);
        #endregion Static fields
    }
    #endregion ElectricResistancePicoohmValue
}
