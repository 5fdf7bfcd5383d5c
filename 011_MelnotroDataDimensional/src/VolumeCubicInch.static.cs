using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type holding a volume always stored in cubic inches. Only the Value number is kept;
    /// the unit is fixed by the Unit getter, so every conversion in or out has to go through the
    /// cubic-inch unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(VolumeCubicInchValueTypeConverter))]
    public struct VolumeCubicInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operator Overloads and Conversions

        /// <summary>
        /// Converts the value to a DimValue expressed in cubic inches
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator DimValue(VolumeCubicInchValue value)
        {
            // The widening to DimValue is the path that all comparison, arithmetic, equality,
            // hashing and formatting below take, so changing it changes all of them.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail. Any volume unit is accepted and rescaled to cubic inches;
        /// for example, 1 cubic foot becomes Value 1728.
        /// </summary>
        public static explicit operator VolumeCubicInchValue(DimValue value)
        {
            // A non-volume dimension throws InvalidCastException rather than producing a number in
            // the wrong unit.
            if (value.DimUnit.Dimension != Dimension.Volume) throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));
            return new VolumeCubicInchValue(value.ConvertTo(VolumeUnit.CubicInch).Value);
        }

        public static implicit operator VolumeValue(VolumeCubicInchValue value)
        {
            return  new VolumeValue(value.Value, value.Unit);
        }

        public static implicit operator VolumeCubicInchValue(VolumeValue value)
        {   
            // The source may hold any volume unit, so it is converted first. Copying its Value
            // unchanged would mislabel the unit.
            return new VolumeCubicInchValue(value.ConvertTo(VolumeUnit.CubicInch).Value);            
        }

        public static implicit operator double(VolumeCubicInchValue value)
        {
            // Drops the unit. The number is only meaningful as cubic inches.
            return value.Value;
        }

        /// <summary>
        /// Converts the standard unit measure (double) to the generic data type
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator VolumeCubicInchValue(double value)
        {
            // The number is read as cubic inches, with no scaling.
            return new VolumeCubicInchValue(value);
        }

        public static bool operator ==(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            // Both sides are compared as DimValue in the same unit, so this follows DimValue's
            // equality rules rather than plain double comparison.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            // Ordering is delegated to DimValue in the same way, so it stays consistent with
            // CompareTo below.
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static VolumeCubicInchValue operator -(VolumeCubicInchValue dv)
        {
            // Negation only flips the sign. The unit never changes, so no conversion is needed.
            return new VolumeCubicInchValue(-dv.Value);
        }

        public static VolumeCubicInchValue operator +(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            // target unit will be decided by the left operand
            return (VolumeCubicInchValue)((DimValue)left + (DimValue)right);
        }

        public static VolumeCubicInchValue operator -(VolumeCubicInchValue left, VolumeCubicInchValue right)
        {
            // target unit will be decided by the left operand
            return (VolumeCubicInchValue)((DimValue)left - (DimValue)right);
        }

        public static VolumeCubicInchValue operator *(VolumeCubicInchValue left, double right)
        {
            // Scaling by a plain number keeps the unit. For example, 10 in³ × 3 gives 30 in³.
            return new VolumeCubicInchValue(left.Value * right);
        }

        public static VolumeCubicInchValue operator *(double left, VolumeCubicInchValue right)
        {
            return new VolumeCubicInchValue(left * right.Value);
        }

        public static DimValue operator *(VolumeCubicInchValue left, DimValue right)
        {
            // The result is a DimValue because the product with another dimension is generally not
            // a volume.
            return (DimValue)left * right;
        }

        public static VolumeCubicInchValue operator /(VolumeCubicInchValue left, double right)
        {
            // This goes through the explicit cast, so the result is rescaled to cubic inches.
            // Division by zero follows double rules and gives infinity or NaN.
            return (VolumeCubicInchValue)(new DimValue(left.Value / right, left.Unit));
        }

        public static DimValue operator /(double left, VolumeCubicInchValue right)
        {
            // A number divided by a volume is an inverse volume, so the numerator is wrapped as
            // dimensionless and a DimValue is returned, not this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VolumeCubicInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Constants

        /// <summary>
        /// Zero cubic inches. Equal to default(VolumeCubicInchValue).
        /// </summary>
        public static readonly VolumeCubicInchValue Zero = (VolumeCubicInchValue)0d;

        #endregion

        #region Parse methods

        /// <summary>
        /// Attempts to convert a string to a VolumeCubicInch instance, using the culture formatting rules and default unit preferences
        /// </summary>
        /// <param name="s">A string representing a VolumeCubicInch instance.</param>
        /// <param name="dv">When this method returns, contains the VolumeCubicInch instance , or  0 if the convertion failed.</param>
        /// <returns>True if the value parameter was converted successfully;; otherwise, false.</returns>        
        public static bool TryParse(string s, out VolumeCubicInchValue dv)
        {
            DimValue d;
            // The cubic-inch unit id is passed so that the parsed text is resolved against this
            // unit.
            bool result = DimValue.TryParse(s, VolumeCubicInchUnit.Instance.Id, out d);
            if (result)
            {
                // A parsed value in another volume unit is rescaled here. A non-volume result
                // makes the cast throw instead of returning false.
                dv = (VolumeCubicInchValue)d;
                return result;
            }
            // On failure the out value is default, which is Value 0.
            dv = default(VolumeCubicInchValue);
            return result;
        }

        /// <summary>
        /// Attempts to convert a string to a VolumeCubicInch instance, using the specified culture formatting rules and default unit preferences
        /// </summary>
        /// <param name="s">A string representing a VolumeCubicInch instance.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="dv">When this method returns, contains the VolumeCubicInch instance , or  0 if the convertion failed.</param>
        /// <returns>True if the value parameter was converted successfully;; otherwise, false.</returns>        
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VolumeCubicInchValue dv)
        {
            DimValue d;
            bool result = DimValue.TryParse(s, provider, preferences, VolumeCubicInchUnit.Instance.Id, out d);
            if (result)
            {
                // The same cast applies here, so a non-volume result throws instead of returning
                // false.
                dv = (VolumeCubicInchValue)d;
                return result;
            }
            dv = default(VolumeCubicInchValue);
            return result;
        }

        /// <summary>
        /// Parses the specified string to a Dim value using the specified culture formatting rules and default unit preferences.
        /// </summary>
        /// <param name="s">A string representing dimensional value.</param>
        /// <returns>The Dim value</returns>
        public static VolumeCubicInchValue Parse(string s)
        {
            // Throws if the text cannot be parsed, or if the result is not a volume.
            return (VolumeCubicInchValue)DimValue.Parse(s, VolumeCubicInchUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the specified string to a Dim value using the specified culture formatting rules and default unit preferences.
        /// </summary>
        /// <param name="s">A string representing dimensional value.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information, or  null to use the current system culture.</param>
        /// <param name="preferences">An object that supplies dimensional preferences, or null to use the application's default preferences.</param>
        /// <returns>The Dim value</returns>
        public static VolumeCubicInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VolumeCubicInchValue)DimValue.Parse(s, VolumeCubicInchUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="VolumeCubicInchValue"/> struct.
        /// </summary>
        /// <param name="value">The value.</param>
        public VolumeCubicInchValue(double value) :
            this()
        {
            Value = value;
        }

        /// <summary>
        /// Text in any volume unit is accepted and converted to cubic inches. Invalid text throws.
        /// </summary>
        public VolumeCubicInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) :
            this(DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicInch, provider, preferences).ConvertTo(VolumeUnit.CubicInch).Value)
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the actual Dim value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of the value.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public VolumeUnit Unit
        {
            get { return VolumeUnit.CubicInch; }
        }

        #endregion

        #region IDimValue Members

        DimUnitId IDimValue.DimUnitId
        {
            get { return Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit definition from the shared repository.
            get { return DimUnitRepository.Units[Unit]; }
        }

        /// <summary>
        /// Returns a new object that is the absolute value of the current object.
        /// </summary>
        /// <returns>A new object whose Value is the absolute value of the current Value object.</returns>
        public VolumeCubicInchValue Abs()
        {
            return new VolumeCubicInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to a standard unit
        /// </summary>
        /// <returns></returns>
        public VolumeValue ToStandardUnit()
        {          
            // Returns the value as-is if the repository marks cubic inch as standard; otherwise it
            // converts to cubic metres.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            else
            {
                return (VolumeValue)DimUnitConverter.Convert(this, VolumeUnit.CubicMetre);
            }
        }

        /// <summary>
        /// Converts the value to a specified unit using a unit conversion; the conversion fails when there is no conversion formula existing between the two units.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <returns></returns>
        public VolumeValue ConvertTo(VolumeUnit unit)
        {
            // The cast assumes the converter returns a VolumeValue for a volume target.
            return (VolumeValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Determines if there is any conversion formula available that allows a conversion of this DimValue value to the specified dimensional unit id.
        /// </summary>
        /// <param name="dimUnitId">The unit.</param>
        /// <returns>true if there is a valid conversion formula present; otherwise, false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the value to a specified unit using a unit conversion; the conversion fails when there is no conversion formula existing between the two units.
        /// </summary>
        /// <param name="dimUnitId">The unit.</param>
        /// <returns></returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns the value unchanged, since its unit is fixed.
        /// </summary>
        /// <param name="preferredSystem">The selected measurement system: metric or imperial.</param>
        /// <returns>This value.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so the preferred system is ignored.
            return this;
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Compares this instance with a specified object and indicates whether this instance precedes, follows, or appears in the same position as the specified object in the sort order.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns></returns>
        public int CompareTo(object other)
        {
            // Null, or anything that is not an IDimValue, compares as equal (0) rather than
            // throwing.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue so that values in different volume units
            // are compared after conversion.
            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv) return -1;
            if ((DimValue)this > otherDv) return 1;
            return 0;
        }

        #endregion

        #region Equals, GetHashCode and ToString overrides

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>true if the specified object  is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Equality is defined by DimValue.Equals on the converted value. Keep this consistent
            // with GetHashCode below.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the DimValue form so that values equal under Equals share a hash.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a String that represents the current Object.
        /// </summary>
        /// <returns>A String that represents the current Object.</returns>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns a String that represents the current Object using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences.</param>
        /// <returns>A String that represents the current Object.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns>
        /// String representation of the dimensional value.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>String representation of the dimensional value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format and preferences.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="preferences">The preferences.</param>
        /// <returns>String representation of the dimensional value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Formats the Dim value as an invariant string.
        /// </summary>
        /// <returns>String representation of the dimensional value.</returns>
        public string ToInvariantAsIsString()
        {
            // Culture-independent text. Used by the serialized Value member, so its format must
            // stay parseable by the SerValue setter.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible Members

        /// <summary>
        /// Returns the <see cref="T:System.TypeCode"/> for this instance.
        /// </summary>
        /// <returns>
        /// The enumerated constant that is the <see cref="T:System.TypeCode"/> of the class or value type that implements this interface.
        /// </returns>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object because no primitive TypeCode carries the unit.
            return TypeCode.Object;
        }

        /// <summary>
        /// Not supported
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Converts the value of the current object to its equivalent string representation using the specified culture-specific format information.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <returns></returns>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Null preferences means the preference default applied by ToString(provider,
            // preferences).
            return ToString(provider, null);
        }

        /// <summary>
        /// Not supported
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Not supported
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Converts the implementing instance to a double.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The value, as a double-precision floating point number</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Converts the implementing instance to a standard unit, a double, or a DimValue.
        /// </summary>
        /// <param name="conversionType">Type of the conversion. This can either be a Type for the exact destination dimensional unit value type,
        /// or the <see cref="System.Double"/>, <see cref="DimValue"/>, or <see cref="IDimValue"/></param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The value in the specified conversion type.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The exact types are checked first. Any other target falls through to the unit lookup
            // below.
            if (conversionType == typeof(VolumeValue))
            {
                return (VolumeValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                // IDimValue is answered with a boxed DimValue, not with this struct.
                return (DimValue)this;
            }

            IDimUnit du;
            // Maps a value type to its unit definition. Only volume units qualify.
            bool success = DimUnitRepository.UnitsByType.TryGetValue(conversionType, out du);
            if (success && du.Dimension == Dimension.Volume)
            {
                // The target type must have a constructor taking a single double in its own unit;
                // otherwise Activator throws.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, du.Id).Value);
            }

            // Every non-volume or unknown target type ends here.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// A private string member serialized under the name "Value", so the contract carries unit
        /// text rather than a bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture and null preferences make reading independent of machine
                // settings. Text in any volume unit is accepted.
                DimValue dv = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture, (IDimPreferences)null);
                // Always stored in cubic inches, whichever unit the text held.
                Value = dv.ConvertTo(VolumeUnit.CubicInch).Value;
            }
        }

        #endregion
    }
}
