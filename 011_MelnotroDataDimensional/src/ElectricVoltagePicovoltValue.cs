namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;
    using Melnotro.Data.Dimensional.Properties;

    // ============================================================================================
    // ELECTRIC VOLTAGE PICOVOLT
    // ============================================================================================

    /// <summary>
    /// Represents a dimensional value of type ElectricVoltagePicovolt. This class cannot be inherited.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ElectricVoltagePicovoltValueTypeConverter))]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    public struct ElectricVoltagePicovoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the zero (0) value for the <see cref="ElectricVoltagePicovoltValue"/> class.
        /// </summary>
        public static readonly ElectricVoltagePicovoltValue Zero = new ElectricVoltagePicovoltValue(0);

        /// <summary>
        /// Widening to the general value keeps the picovolt unit, so comparisons and arithmetic run
        /// through the general value type with the unit attached.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltagePicovoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts any voltage unit and rescales it to picovolts, for example 2 nanovolts becomes
        /// 2000. A value of any other dimension throws InvalidCastException instead of being
        /// reinterpreted.
        /// </summary>
        public static explicit operator ElectricVoltagePicovoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
            {
                throw new InvalidCastException(string.Format(
                    Resources.IncompatibleUnits,
                    value.DimUnit,
                    Dimension.ElectricVoltage));
            }

            return new ElectricVoltagePicovoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Picovolt).Value);
        }

        public static implicit operator ElectricVoltageValue(ElectricVoltagePicovoltValue value)
        {
            return new ElectricVoltageValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Rescales from whatever unit the general voltage value carries, so 1 volt becomes 1e12
        /// picovolts.
        /// </summary>
        public static implicit operator ElectricVoltagePicovoltValue(ElectricVoltageValue value)
        {
            return new ElectricVoltagePicovoltValue(value.ConvertTo(ElectricVoltageUnit.Picovolt).Value);
        }

        // It could be dangerous to automatically assume the unit of the value to be configurable unit
        // e.g. in operations like dv > 3.4
        public static implicit operator double(ElectricVoltagePicovoltValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as picovolts with no scaling, so assigning 3.4 gives 3.4 pV, not
        /// 3.4 V.
        /// </summary>
        public static implicit operator ElectricVoltagePicovoltValue(double value)
        {
            return new ElectricVoltagePicovoltValue(value);
        }

        public static bool operator ==(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            // Equality and ordering go through the general value type, so the comparison rules of
            // that type apply here too.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        // Unary -
        public static ElectricVoltagePicovoltValue operator -(ElectricVoltagePicovoltValue dv)
        {
            return new ElectricVoltagePicovoltValue(-dv.Value);
        }

        // Arithmetic +
        public static ElectricVoltagePicovoltValue operator +(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            // The sum is formed on general values and cast back, which rescales the result to
            // picovolts.
            return (ElectricVoltagePicovoltValue)((DimValue)left + (DimValue)right);
        }

        // Arithmetic -
        public static ElectricVoltagePicovoltValue operator -(ElectricVoltagePicovoltValue left, ElectricVoltagePicovoltValue right)
        {
            return (ElectricVoltagePicovoltValue)((DimValue)left - (DimValue)right);
        }

        // Arithmetic *
        public static ElectricVoltagePicovoltValue operator *(ElectricVoltagePicovoltValue left, double right)
        {
            // Scaling by a plain number keeps the unit; 5 pV times 2 gives 10 pV.
            return new ElectricVoltagePicovoltValue(left.Value * right);
        }

        public static ElectricVoltagePicovoltValue operator *(double left, ElectricVoltagePicovoltValue right)
        {
            return new ElectricVoltagePicovoltValue(left * right.Value);
        }

        public static DimValue operator *(ElectricVoltagePicovoltValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        // Arithmetic /
        public static ElectricVoltagePicovoltValue operator /(ElectricVoltagePicovoltValue left, double right)
        {
            // Division by zero follows double rules and yields infinity or NaN rather than
            // throwing.
            return (ElectricVoltagePicovoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricVoltagePicovoltValue right)
        {
            // The numerator is wrapped as a dimensionless value, so the result has an
            // inverse-voltage unit and not a voltage.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        }

        public static DimValue operator /(ElectricVoltagePicovoltValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text with no unit is read as picovolts because the picovolt unit is passed as the
        /// default. On failure the out value is the default, which is zero picovolts.
        /// </summary>
        public static bool TryParse(string s, out ElectricVoltagePicovoltValue dv)
        {
            DimValue val;

            var result = DimValue.TryParse(s, ElectricVoltagePicovoltUnit.Instance.Id, out val);
            if (result)
            {
                dv = (ElectricVoltagePicovoltValue)val;
                return result;
            }

            dv = default(ElectricVoltagePicovoltValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltagePicovoltValue dv)
        {
            DimValue val;
            var result = DimValue.TryParse(s, provider, preferences, ElectricVoltagePicovoltUnit.Instance.Id, out val);

            if (result)
            {
                dv = (ElectricVoltagePicovoltValue)val;
                return result;
            }

            dv = default(ElectricVoltagePicovoltValue);
            return result;
        }

        public static ElectricVoltagePicovoltValue Parse(string s)
        {
            return (ElectricVoltagePicovoltValue)DimValue.Parse(s, ElectricVoltagePicovoltUnit.Instance.Id);
        }

        /// <summary>
        /// Unlike the string constructor, this passes a default unit, so bare numbers are read as
        /// picovolts.
        /// </summary>
        public static ElectricVoltagePicovoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricVoltagePicovoltValue)DimValue.Parse(s, ElectricVoltagePicovoltUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricVoltagePicovoltValue"/> structure.
        /// </summary>
        /// <param name="value">A <see cref="double"/> value.</param>
        public ElectricVoltagePicovoltValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Takes picovolts as the default unit, as Parse does, and converts any voltage unit
        /// to picovolts before storing.
        /// </summary>
        public ElectricVoltagePicovoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var val = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Picovolt, provider, preferences);
            this.Value = val.ConvertTo((DimUnitId)ElectricVoltageUnit.Picovolt).Value;
        }

        /// <summary>
        /// Gets the associated dimensional unit.
        /// </summary>
        public ElectricVoltageUnit Unit
        {
            get
            {
                return ElectricVoltageUnit.Picovolt;
            }
        }

        /// <summary>
        /// The unit is fixed by the type and is never stored, so a default-constructed struct is
        /// still a valid zero picovolts.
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
                this.Value = val.ConvertTo((DimUnitId)ElectricVoltageUnit.Picovolt).Value;
            }
        }

        /// <summary>
        /// Gets or sets the dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the absolute (positive) version of this dimensional value.
        /// </summary>
        public ElectricVoltagePicovoltValue Abs()
        {
            return new ElectricVoltagePicovoltValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Convert the current value to the standard unit for the dimensional unit.
        /// </summary>
        /// <returns>An instance of <see cref="IDimValue"/> holding the value converted to the standard unit.</returns>
        public ElectricVoltageValue ToStandardUnit()
        {
            // Picovolt is expected not to be the standard unit, so this normally converts to
            // volts, for example 5e12 pV becomes 5 V.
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
        /// Returns the raw picovolt number without converting it to volts.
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
