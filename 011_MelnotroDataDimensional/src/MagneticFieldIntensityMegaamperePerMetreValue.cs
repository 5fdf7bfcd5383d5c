namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// This class represents a value with dimension MagneticFieldIntensity(U^1L^-1T^-1) and unit MegaamperePerMetre.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticFieldIntensityMegaamperePerMetreValueTypeConverter))]
    public struct MagneticFieldIntensityMegaamperePerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        //Implicit conversions from one value type to other.
        public static implicit operator DimValue(MagneticFieldIntensityMegaamperePerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
    
        public static explicit operator MagneticFieldIntensityMegaamperePerMetreValue(DimValue value)
        {
            // The dimension must match or the cast throws InvalidCastException. A matching value
            // in another unit is rescaled, so 3000 kA/m becomes 3.
            if (value.DimUnit.Dimension != Dimension.MagneticFieldIntensity)
            {
                throw new InvalidCastException(
                    String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFieldIntensity));
            }

            return new MagneticFieldIntensityMegaamperePerMetreValue(value.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.MegaamperePerMetre).Value);
        }            
    
        public static implicit operator MagneticFieldIntensityValue(MagneticFieldIntensityMegaamperePerMetreValue value)
        {
            return new MagneticFieldIntensityValue(value.Value, value.Unit);
        }
    
        public static implicit operator MagneticFieldIntensityMegaamperePerMetreValue(MagneticFieldIntensityValue value)
        {
            // Always rescales to MA/m. For example, 2500 kA/m becomes Value 2.5.
            return new MagneticFieldIntensityMegaamperePerMetreValue(value.ConvertTo(MagneticFieldIntensityUnit.MegaamperePerMetre).Value);
        }
        
    
        // Cast to double
        public static implicit operator double(MagneticFieldIntensityMegaamperePerMetreValue value)
        {
            return value.Value;
        }
        /// <summary>
        /// A bare double is taken as already being in MA/m, with no conversion.
        /// </summary>
        public static implicit operator MagneticFieldIntensityMegaamperePerMetreValue(double value)
        {
            return new MagneticFieldIntensityMegaamperePerMetreValue(value);
        }
        /// <summary>
        /// Equality is decided by DimValue after both sides are wrapped with the MA/m unit.
        /// </summary>
        public static bool operator ==(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left >= (DimValue)right;
        }
        public static MagneticFieldIntensityMegaamperePerMetreValue operator -(MagneticFieldIntensityMegaamperePerMetreValue dv)
        {
            return new MagneticFieldIntensityMegaamperePerMetreValue(-dv.Value);
        }
        /// <summary>
        /// Goes through DimValue and casts back, so the result is always expressed in MA/m.
        /// </summary>
        public static MagneticFieldIntensityMegaamperePerMetreValue operator +(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (MagneticFieldIntensityMegaamperePerMetreValue)((DimValue)left + (DimValue)right);
        }
        public static MagneticFieldIntensityMegaamperePerMetreValue operator -(MagneticFieldIntensityMegaamperePerMetreValue left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (MagneticFieldIntensityMegaamperePerMetreValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>
        /// Scaling by a plain double keeps the MA/m unit, so Value is multiplied directly.
        /// </summary>
        public static MagneticFieldIntensityMegaamperePerMetreValue operator *(MagneticFieldIntensityMegaamperePerMetreValue left, double right)
        {
            return new MagneticFieldIntensityMegaamperePerMetreValue(left.Value * right);
        }
        public static MagneticFieldIntensityMegaamperePerMetreValue operator *(double left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            return new MagneticFieldIntensityMegaamperePerMetreValue(left * right.Value);
        }
        /// <summary>
        /// Returns a DimValue because multiplying by another dimensioned value changes the
        /// dimension.
        /// </summary>
        public static DimValue operator *(MagneticFieldIntensityMegaamperePerMetreValue left, DimValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left * right;
        }
        public static MagneticFieldIntensityMegaamperePerMetreValue operator /(MagneticFieldIntensityMegaamperePerMetreValue left, double right)
        {
            // Routes through the checked DimValue cast, unlike the multiplication operators.
            // Dividing by 0 follows double rules and gives an infinity or NaN.
            return (MagneticFieldIntensityMegaamperePerMetreValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }
        public static DimValue operator /(double left, MagneticFieldIntensityMegaamperePerMetreValue right)
        {
            // The result is a DimValue in the inverse dimension, so it cannot stay in this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }            
        public static DimValue operator /(MagneticFieldIntensityMegaamperePerMetreValue left, DimValue right)
        {
            // Perform the actual calculation in the base class, with the DimValues converted
            return (DimValue)left / right;
        }
    
        // Non-cached parsing (won't cache the unit, used internally by MagneticFieldIntensityMegaamperePerMetreValueTypeConverter)
        public static bool TryParse(string s, out MagneticFieldIntensityMegaamperePerMetreValue dv)
        {
            // Try to parse as a properly formatted string
            DimValue dimValue;
            // The unit id supplies the unit to use when the text has none.
            bool result = DimValue.TryParse(s, MagneticFieldIntensityMegaamperePerMetreUnit.Instance.Id, out dimValue);

            if (result)
            {
                dv = (MagneticFieldIntensityMegaamperePerMetreValue)dimValue;
                return result;
            }

            // On failure the out value is default, that is 0 MA/m.
            dv = new MagneticFieldIntensityMegaamperePerMetreValue();
            return result;
        }

        /// <remarks>
        /// Note that this method will be slow when parsing localized strings
        /// (i.e. strings in other languages than the neutral language), since it can't cache
        /// the unit that way.
        /// </remarks>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityMegaamperePerMetreValue dv)
        {
            // Try to parse as a properly formatted string
            DimValue dimValue;
            // The provider decides number and unit text. Preferences are passed on unchanged.
            bool result = DimValue.TryParse(s, provider, preferences, MagneticFieldIntensityMegaamperePerMetreUnit.Instance.Id, out dimValue);

            if (result)
            {
                dv = (MagneticFieldIntensityMegaamperePerMetreValue)dimValue;
                return result;
            }

            dv = new MagneticFieldIntensityMegaamperePerMetreValue();
            return result;
        }            
    
        public static MagneticFieldIntensityMegaamperePerMetreValue Parse(string s)
        {
            return (MagneticFieldIntensityMegaamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityMegaamperePerMetreUnit.Instance.Id);
        }
        
        /// <remarks>
        /// Note that this method will be slow when parsing localized strings
        /// (i.e. strings in other languages than the neutral language), since it can't cache
        /// the unit that way.
        /// </remarks>
        public static MagneticFieldIntensityMegaamperePerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticFieldIntensityMegaamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityMegaamperePerMetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MagneticFieldIntensityMegaamperePerMetreValue"/> class.
        /// </summary>
        /// <param name="value">The numeric value, in MegaamperePerMetre</param>
        public MagneticFieldIntensityMegaamperePerMetreValue(double value)
        {
            Value = value;
        }
    
    
        /// <summary>
        /// Initializes a new instance of the <see cref="MagneticFieldIntensityMegaamperePerMetreValue"/> class from string.
        /// </summary>
        public MagneticFieldIntensityMegaamperePerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue v = DimValue.Parse(s, (DimUnitId)MagneticFieldIntensityUnit.MegaamperePerMetre, provider, preferences);
            Value = v.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.MegaamperePerMetre).Value;
        }
    
    
        /// <summary>
        /// Gets the numeric value.
        /// </summary>
        public double Value { get; set; }
        
        
    
        /// <summary>
        /// Gets the unit.
        /// </summary>
        public MagneticFieldIntensityUnit Unit 
        { 
            get 
            {
                // Constant: the unit is implied by the type and not stored. Only Value is state,
                // and the default struct is 0 MA/m.
                return MagneticFieldIntensityUnit.MegaamperePerMetre;
            }
        }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Throws if the repository has no entry for this unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// Gets the absolute value.
        /// </summary>
        public MagneticFieldIntensityMegaamperePerMetreValue Abs()
        {
            return new MagneticFieldIntensityMegaamperePerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value converted to its standard unit. If this value already
        /// has the standard unit, no conversion will be done.
        /// </summary>
        public MagneticFieldIntensityValue ToStandardUnit()
        {
            // Checks whether MA/m is the standard unit. If it is not, the value is converted to
            // A/m, for example 1.5 MA/m becomes 1500000 A/m.
            if ((this as IDimValue).DimUnit.IsStandard)
            {
                return (MagneticFieldIntensityValue)this;
            }
    
            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFieldIntensityUnit.AmperePerMetre);
        }

        /// <summary>
        /// Returns this value converted to a the specified unit.
        /// </summary>
        public MagneticFieldIntensityValue ConvertTo(MagneticFieldIntensityUnit unit)
        {
            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by the type, so no other unit is chosen and the value comes back
        /// unchanged.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

    
        #region IComparable mandatory methods
        /// <summary>
        /// Compares this instance to a specified object and returns an indication of
        /// their relative values.
        /// </summary>
        public int CompareTo(object other)
        {
            // Null or any object that is not an IDimValue compares as 0, the same as an equal
            // value. Other IDimValues are compared through DimValue, so other units of the
            // dimension are handled by the DimValue operators.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Wraps the other value so the comparison goes through the DimValue operators,
            // whatever its concrete type.
            DimValue otherDimValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherDimValue)
            {
                return -1;
            }
            else if ((DimValue)this > otherDimValue)
            {
                return 1;
            }
            return 0;
        }
        #endregion


        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        public override bool Equals(object obj)
        {
             // Delegates to DimValue, so equality rules such as unit handling come from DimValue.
             return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay in step with Equals, so it also comes from DimValue.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string representation of this instance, of the form "<value>" followed by unit, that is:
        /// for dimension U^1L^-1T^-1 unit is MA/m.
        /// The value is formatted for the current culture, e.g. "1.234 MA/m" for the
        /// en-US culture and "1,234 MA/m" for the sv-SE culture. The value is rounded to the default number
        /// of significant digits.
        /// </summary>
        public override string ToString()
        {
            // The true argument asks DimValue to append the unit symbol.
            return ((DimValue)this).ToString(true);
        }
    
        /// <summary>
        /// Returns a string representation of this instance, appended with the unit.
        /// The value is formatted for the specified culture (e.g. "1.234 MA/m" for the
        /// en-US culture and "1,234 MA/m" for the sv-SE culture). The value is rounded to the default number
        /// of significant digits.
        /// </summary>
        /// <remarks>
        /// Note that units will appear unlocalized.
        /// </remarks>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
    
    
        /// <summary>
        /// Returns a string representation of this instance, of the form "&lt;value&gt; &lt;unit&gt;",
        /// with a the value formatted using the supplied format string for the current culture.
        /// The format string is passed on to double.ToString.
        /// </summary>
        /// <param name="format">A standard or custom double numeric format string</param>
        /// <remarks>
        /// Note that units will appear unlocalized.
        /// </remarks>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
    
    
        /// <summary>
        /// Returns a string representation of this instance, of the form "&lt;value&gt; &lt;unit&gt;",
        /// with a the value formatted using the supplied format string for the specified culture.
        /// The format string is passed on to double.ToString.
        /// </summary>
        /// <param name="format">A standard or custom double numeric format string</param>
        /// <remarks>
        /// Note that units will appear unlocalized.
        /// </remarks>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
    
    
        /// <summary>
        /// Returns a string representation of this instance, of the form "&lt;value&gt; &lt;unit&gt;",
        /// with a the value formatted using the supplied format string for the specified culture.
        /// The format string is passed on to double.ToString.
        /// </summary>
        /// <param name="format">A standard or custom double numeric format string</param>
        /// <remarks>
        /// Note that units will appear unlocalized.
        /// </remarks>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
    
        /// <summary>
        /// Performs an invariant double.ToString()-like formatting of the value as-is (in the current unit)
        /// without the unit. This is useful for serialization and persistence, where the value can always
        /// be serialized and deserialized without change, in a culture agnostic way.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
    
        //
        // Implement IConvertible.ToType() since our properties will typically be exposed
        // using strongly typed dimension values, whereas our data binding views will be only
        // aware of the current unit. E.g. a Length (in mm) -> View (m) -> Select string ->
        // Convert using IConvertible to get a Length value.
        //
        #region IConvertible Members
        System.TypeCode IConvertible.GetTypeCode()
        {
            return System.TypeCode.Object;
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
            // Formats with the given provider and default preferences, including the unit.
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
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the number in MA/m, not converted to the standard unit.
            return this.Value;
        }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Converting to MagneticFieldIntensityValue keeps the number and the MA/m unit, with
            // no rescaling.
            if (conversionType == typeof(Melnotro.Data.Dimensional.MagneticFieldIntensityValue))
            {
                return (MagneticFieldIntensityValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(Melnotro.Data.Dimensional.DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(Melnotro.Data.Dimensional.IDimValue))
            {
                // A request for the interface gets a DimValue, not this struct, so callers must
                // not cast the result back to this type.
                return (DimValue)this;
            }
            else
            {
                IDimUnit conversionUnit;

                // Any other target must be a unit-specific value type registered in
                // DimUnitRepository.UnitsByType with this dimension. Otherwise the call falls
                // through to NotSupportedException.
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out conversionUnit)
                    && conversionUnit.Dimension == Dimension.MagneticFieldIntensity)
                {
                    // Activator needs a public constructor that takes a single double in the
                    // target unit. For example, 1.5 MA/m to a kA/m type passes 1500.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, conversionUnit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }
        #endregion
        
        /// <summary>
        /// Serialized under the member name "Value", so renaming it breaks existing stored data.
        /// The getter writes only the invariant number in this type's own unit, with no unit text.
        /// The setter parses with the dimension and the invariant culture, so a stored "1500 kA/m"
        /// would also load, as 1.5 MA/m.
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
                // Parsing by dimension rather than by unit accepts any magnetic field intensity
                // unit. The result is then converted, so "2000 kA/m" becomes Value 2.
                DimValue v = DimValue.Parse(value, Dimension.MagneticFieldIntensity, CultureInfo.InvariantCulture, null);
                Value = v.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.MegaamperePerMetre).Value;
            }
        }
        
        /// <summary>
        /// Same as default(MagneticFieldIntensityMegaamperePerMetreValue).
        /// </summary>
        public static readonly MagneticFieldIntensityMegaamperePerMetreValue Zero = new MagneticFieldIntensityMegaamperePerMetreValue(0.0);    
    }
}
