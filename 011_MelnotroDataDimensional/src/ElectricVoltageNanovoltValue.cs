namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;
    using Melnotro.Data.Dimensional.Properties;

    // ============================================================================================
    // ELECTRIC VOLTAGE NANOVOLT
    // ============================================================================================

    /// <summary>
    /// Represents a dimensional value of type ElectricVoltageNanovolt. This class cannot be inherited.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ElectricVoltageNanovoltValueTypeConverter))]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    public struct ElectricVoltageNanovoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the zero (0) value for the <see cref="ElectricVoltageNanovoltValue"/> class.
        /// </summary>
        public static readonly ElectricVoltageNanovoltValue Zero = new ElectricVoltageNanovoltValue(0);

        /// <summary>
        /// Widening to the general value keeps the nanovolt unit, so comparisons and arithmetic run
        /// through the general value type with the unit attached.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageNanovoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts any voltage unit and rescales it to nanovolts, for example 2 microvolts becomes
        /// 2000. A value of any other dimension throws InvalidCastException instead of being
        /// reinterpreted.
        /// </summary>
        public static explicit operator ElectricVoltageNanovoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
            {
                throw new InvalidCastException(string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit,
                    Dimension.ElectricVoltage));
            }

            return new ElectricVoltageNanovoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Nanovolt).Value);
        }

        public static implicit operator ElectricVoltageValue(ElectricVoltageNanovoltValue value)
        {
            return new ElectricVoltageValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Rescales from whatever unit the general voltage value carries, so 1 volt becomes 1e9
        /// nanovolts.
        /// </summary>
        public static implicit operator ElectricVoltageNanovoltValue(ElectricVoltageValue value)
        {
            return new ElectricVoltageNanovoltValue(value.ConvertTo(ElectricVoltageUnit.Nanovolt).Value);
        }

        // It could be dangerous to automatically assume the unit of the value to be configurable unit
        // e.g. in operations like dv > 3.4
        public static implicit operator double(ElectricVoltageNanovoltValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as nanovolts with no scaling, so assigning 3.4 gives 3.4 nV, not
        /// 3.4 V.
        /// </summary>
        public static implicit operator ElectricVoltageNanovoltValue(double value)
        {
            return new ElectricVoltageNanovoltValue(value);
        }

        public static bool operator ==(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            // Equality and ordering go through the general value type, so the comparison rules of
            // that type apply here too.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        // Unary -
        public static ElectricVoltageNanovoltValue operator -(ElectricVoltageNanovoltValue dv)
        {
            return new ElectricVoltageNanovoltValue(-dv.Value);
        }

        // Arithmetic +
        public static ElectricVoltageNanovoltValue operator +(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            // The sum is formed on general values and cast back, which rescales the result to
            // nanovolts.
            return (ElectricVoltageNanovoltValue)((DimValue)left + (DimValue)right);
        }

        // Arithmetic -
        public static ElectricVoltageNanovoltValue operator -(ElectricVoltageNanovoltValue left, ElectricVoltageNanovoltValue right)
        {
            return (ElectricVoltageNanovoltValue)((DimValue)left - (DimValue)right);
        }

        // Arithmetic *
        public static ElectricVoltageNanovoltValue operator *(ElectricVoltageNanovoltValue left, double right)
        {
            // Scaling by a plain number keeps the unit; 5 nV times 2 gives 10 nV.
            return new ElectricVoltageNanovoltValue(left.Value * right);
        }

        public static ElectricVoltageNanovoltValue operator *(double left, ElectricVoltageNanovoltValue right)
        {
            return new ElectricVoltageNanovoltValue(left * right.Value);
        }

        public static DimValue operator *(ElectricVoltageNanovoltValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        // Arithmetic /
        public static ElectricVoltageNanovoltValue operator /(ElectricVoltageNanovoltValue left, double right)
        {
            // Division by zero follows double rules and yields infinity or NaN rather than
            // throwing.
            return (ElectricVoltageNanovoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricVoltageNanovoltValue right)
        {
            // The numerator is wrapped as a dimensionless value, so the result has an
            // inverse-voltage unit and not a voltage.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        }

        public static DimValue operator /(ElectricVoltageNanovoltValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text with no unit is read as nanovolts because the nanovolt unit is passed as the
        /// default. On failure the out value is the default, which is zero nanovolts.
        /// </summary>
        public static bool TryParse(string s, out ElectricVoltageNanovoltValue dv)
        {
            DimValue val;

            var result = DimValue.TryParse(s, ElectricVoltageNanovoltUnit.Instance.Id, out val);
            if (result)
            {
                dv = (ElectricVoltageNanovoltValue)val;
                return result;
            }

            dv = default(ElectricVoltageNanovoltValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageNanovoltValue dv)
        {
            DimValue val;
            var result = DimValue.TryParse(s, provider, preferences, ElectricVoltageNanovoltUnit.Instance.Id, out val);

            if (result)
            {
                dv = (ElectricVoltageNanovoltValue)val;
                return result;
            }

            dv = default(ElectricVoltageNanovoltValue);
            return result;
        }

        public static ElectricVoltageNanovoltValue Parse(string s)
        {
            return (ElectricVoltageNanovoltValue)DimValue.Parse(s, ElectricVoltageNanovoltUnit.Instance.Id);
        }

        /// <summary>
        /// Unlike the string constructor, this passes a default unit, so bare numbers are read as
        /// nanovolts.
        /// </summary>
        public static ElectricVoltageNanovoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricVoltageNanovoltValue)DimValue.Parse(s, ElectricVoltageNanovoltUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricVoltageNanovoltValue"/> structure.
        /// </summary>
        /// <param name="value">A <see cref="double"/> value.</param>
        public ElectricVoltageNanovoltValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Takes nanovolts as the default unit, as Parse does, and converts any voltage unit
        /// to nanovolts before storing.
        /// </summary>
        public ElectricVoltageNanovoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var val = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Nanovolt, provider, preferences);
            this.Value = val.ConvertTo((DimUnitId)ElectricVoltageUnit.Nanovolt).Value;
        }

        /// <summary>
        /// Gets the associated dimensional unit.
        /// </summary>
        public ElectricVoltageUnit Unit
        {
            get
            {
                return ElectricVoltageUnit.Nanovolt;
            }
        }

        /// <summary>
        /// The unit is fixed by the type and is never stored, so a default-constructed struct is
        /// still a valid zero nanovolts.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)this.Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; }
        }

        /// <summary>
        /// Serializable value string.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                var val = DimValue.Parse(value, Dimension.ElectricVoltage, System.Globalization.CultureInfo.InvariantCulture, null);
                this.Value = val.ConvertTo((DimUnitId)ElectricVoltageUnit.Nanovolt).Value;
            }
        }

        /// <summary>
        /// Gets or sets the dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the absolute (positive) version of this dimensional value.
        /// </summary>
        public ElectricVoltageNanovoltValue Abs()
        {
            return new ElectricVoltageNanovoltValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Convert the current value to the standard unit for the dimensional unit.
        /// </summary>
        /// <returns>An instance of <see cref="IDimValue"/> holding the value converted to the standard unit.</returns>
        public ElectricVoltageValue ToStandardUnit()
        {
            // Nanovolt is expected not to be the standard unit, so this normally converts to
            // volts, for example 5e9 nV becomes 5 V.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricVoltageValue)this;
            }

            return (ElectricVoltageValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        /// <summary>
        /// Converts the current value to the specified target unit.
        /// </summary>
        /// <param name="unit">Target unit <see cref="ElectricVoltageUnit"/>.</param>
        /// <returns>An instance of <see cref="IDimValue"/> holding the value converted to the target unit.</returns>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            return (ElectricVoltageValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines if the choosen dimUnitId is compatible with the unit of the current value.
        /// </summary>
        /// <param name="dimUnitId">A dimensional unit identifier.</param>
        /// <returns><c>True</c> if the unit represented by dimUnitId is compatible with
        /// the unit of the current value.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            if (DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId))
            {
                return true;
            }

            return false;
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed, so the preferred unit system is ignored and this value is returned as
        /// is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not a dimensional value, including null, compares as equal. Other
        /// voltage units are compared after conversion through the general value type.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;
            var dvOther = new DimValue((IDimValue)other);
            if ((DimValue)this < dvOther)
            {
                return -1;
            }
            else if ((DimValue)this > dvOther)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Equality and hashing use the general value form so that they stay consistent with the ==
        /// operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation
        /// for the current system culture using the current dimension toString behavior.
        /// </summary>
        /// <returns>The string representation of the value of this instance as specified by provider.</returns>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation
        /// using the specified culture-specific format information and dimension preferences toString behavior.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">Preferences for displaying dimensional values.</param>
        /// <returns>The string representation of the value of this instance as specified by provider.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the
        /// invariant culture and the as-is unit notation. Used mainly for configuration file persistence.
        /// </summary>
        /// <returns>The string representation of the value of this instance, consisting of a sequence of digits,
        /// representing the value and a unit notation symbol; suitable for configuration persistence.</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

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

        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider);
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
        /// Returns the raw nanovolt number without converting it to volts.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        /// <summary>
        /// Any other registered voltage value type is built through its double constructor from the
        /// value converted to that type's unit. Anything else throws.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricVoltageValue)) return (ElectricVoltageValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            IDimUnit unit;

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if (unit.Dimension == Dimension.ElectricVoltage)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }
        #endregion
    }
}
