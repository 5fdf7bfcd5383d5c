using System;
using Melnotro.Data.Dimensional.Properties;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A dimensional value expressed in terms of PressurePicopascal.
    /// Based on the "Pressure" dimension.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressurePicopascalValueTypeConverter))]
    public struct PressurePicopascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region iop

        public static implicit operator DimValue(PressurePicopascalValue value)
        {
            // The magnitude is taken as-is, and the unit is attached from the fixed Unit property.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator PressurePicopascalValue(DimValue value)
        {
            // Only pressure values can be cast. Any other dimension throws InvalidCastException
            // instead of converting.
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            // Any pressure unit is converted, so 1 Pa becomes a Value of 1e12, and 1 nPa becomes
            // 1000.
            return new PressurePicopascalValue(value.ConvertTo((DimUnitId)PressureUnit.Picopascal).Value);
        }

        public static implicit operator PressureValue(PressurePicopascalValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        public static implicit operator PressurePicopascalValue(PressureValue value)
        {
            // This cast is implicit because every PressureValue has a pressure unit, so only a
            // unit conversion is needed.
            return new PressurePicopascalValue(value.ConvertTo(PressureUnit.Picopascal).Value);
        }

        public static implicit operator double(PressurePicopascalValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as already being in picopascal. No conversion is applied.
        /// </summary>
        public static implicit operator PressurePicopascalValue(double value)
        {
            return new PressurePicopascalValue(value);
        }

        public static bool operator ==(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            // Equality compares as DimValue and is not a direct comparison of Value.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static PressurePicopascalValue operator -(PressurePicopascalValue dv)
        {
            // Negation keeps the unit and flips the sign of the magnitude only.
            return new PressurePicopascalValue(-dv.Value);
        }

        public static PressurePicopascalValue operator +(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            // Addition goes through DimValue and is then cast back, which converts the result to
            // picopascal.
            return (PressurePicopascalValue)((DimValue)left + right);
        }

        public static PressurePicopascalValue operator -(PressurePicopascalValue left, PressurePicopascalValue right)
        {
            // Subtraction converts the result back to picopascal in the same way as addition.
            return (PressurePicopascalValue)((DimValue)left - right);
        }

        public static PressurePicopascalValue operator *(PressurePicopascalValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so 3 pPa * 2 gives 6 pPa.
            return new PressurePicopascalValue(left.Value * right);
        }

        public static PressurePicopascalValue operator *(double left, PressurePicopascalValue right)
        {
            return new PressurePicopascalValue(left * right.Value);
        }

        public static DimValue operator *(PressurePicopascalValue left, DimValue right)
        {
            // Multiplying by another dimensional value can change the dimension, so the result
            // stays a general DimValue.
            return (DimValue)left * right;
        }

        public static PressurePicopascalValue operator /(PressurePicopascalValue left, double right)
        {
            // Division is routed through DimValue and the pressure-checked cast, but the unit
            // stays picopascal. For example, 6 pPa / 2 gives 3 pPa.
            return (PressurePicopascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, PressurePicopascalValue right)
        {
            // The number is treated as dimensionless, so the result has the inverse unit of
            // pressure rather than a pressure unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressurePicopascalValue left, DimValue right)
        {
            // The result stays a general DimValue because the quotient may not be a pressure.
            return (DimValue)left / right;
        }

        #endregion
        #region conv

        /// <summary>
        /// The Zero of this Value. 
        /// </summary>
        public static readonly PressurePicopascalValue Zero = new PressurePicopascalValue(0.0);

        #endregion
        #region basic

        public static bool TryParse(string s, out PressurePicopascalValue dv)
        {
            // Text in another pressure unit is accepted and converted to picopascal by the cast.
            // On failure, dv is default, which has a Value of 0.
            if (DimValue.TryParse(s, PressurePicopascalUnit.Instance.Id, out var parsed)) { dv = (PressurePicopascalValue)parsed; return true; }else { dv = default; return false; }
        }

        /// <summary>
        /// Tries to create an instance of the struct from its text representation, using the parsing
        /// culture given by <paramref name="provider"/> and the given <paramref name="preferences"/>.
        /// </summary>
        /// <param name="s">A string containing magnitude value and unit definition</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Defines the decimal precision and range for auto-selecting units along with grouping, prefixes and spacing.</param>
        /// <param name="dv">
        /// When this method returns, contains the parsed value expressed in picopascal, provided that the conversion succeeded,
        /// or the default value if parsing failed.
        /// </param>
        /// <returns>Returns <c>true</c> for a successful parsing and <c>false</c> otherwise</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressurePicopascalValue dv)
        {
            // This overload has the same behaviour, but parsing uses the given culture and
            // preferences.
            if (DimValue.TryParse(s, provider, preferences, PressurePicopascalUnit.Instance.Id, out var parsed)) { dv = (PressurePicopascalValue)parsed; return true; }else { dv = default; return false; }
        }

        /// <summary>
        /// Creates an instance of the struct from its text representation.
        /// </summary>
        /// <param name="s">A string containing one magnitude value and unit definition pair</param>
        /// <returns>Returns the parsed <see cref="PressurePicopascalValue"/></returns>
        public static PressurePicopascalValue Parse(string s)
        {
            // The unit id is passed to the parser, presumably so that text without a unit can be
            // read as picopascal. The explicit cast throws InvalidCastException if the parsed unit
            // is not a pressure unit.
            return (PressurePicopascalValue)DimValue.Parse(s, PressurePicopascalUnit.Instance.Id);
        }

        /// <summary>Creates an instance of the struct from its text representation.</summary>
        /// <param name="s">A string containing one magnitude value and unit definition pair</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Defines the decimal precision and range for auto-selecting units along with grouping, prefixes and spacing.</param>
        /// <returns>Returns the parsed <see cref="PressurePicopascalValue"/></returns>
        public static PressurePicopascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressurePicopascalValue)DimValue.Parse(s, PressurePicopascalUnit.Instance.Id, provider, preferences);
        }

        /// <summary>Creates an instance of PressurePicopascalValue given a value in picopascal</summary>
        /// <param name="value">A value expressed in picopascal</param> 
        public PressurePicopascalValue(double value)
        {
            Value = value;
        }

        /// <summary>Constructs an instance by parsing text as a pressure and converting it to picopascal.</summary>
        /// <param name="s">A string containing one magnitude value and unit definition pair</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Defines the decimal precision and range for auto-selecting units along with grouping, prefixes and spacing.</param>
        public PressurePicopascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)PressureUnit.Picopascal, provider, preferences);
            // Only the magnitude in picopascal is kept, because the unit is fixed.
            Value = parsed.ConvertTo((DimUnitId)PressureUnit.Picopascal).Value;
        }
        #endregion
        #region props

        /// <summary>
        /// The magnitude of this value expressed in terms of <see cref="Unit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of this value expressed as the enum variant <see cref="PressureUnit"/>.
        /// </summary> 
        public PressureUnit Unit { get { return PressureUnit.Picopascal; } }
        /// <summary>
        /// The unit id is derived from the fixed enum value, so it is the same for every instance.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// The unit must be registered in DimUnitRepository, or this indexer lookup fails.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
        #endregion
        #region method

        /// <summary>
        /// Returns a value with the absolute magnitude, in the same unit.
        /// </summary>
        public PressurePicopascalValue Abs() { return new PressurePicopascalValue(Math.Abs(Value)); }

        /// <summary>
        /// Converts this DimValue to its SI unit representation.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            // This path is taken only when picopascal is registered as the standard unit.
            // Otherwise the value is converted to pascal, so 5e12 pPa becomes 5 Pa.
            if ((this as IDimValue).DimUnit.IsStandard) return this;
            return (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>Converts to specified target and returns a new instance of PressureValue with <see cref="PressureUnit"/> and value specified by <paramref name="unit"/> parameter</summary>
        /// <param name="unit">A unit defined as <see cref="PressureUnit"/></param>
        public PressureValue ConvertTo(PressureUnit unit) => (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)unit); 
        /// <summary>Checks whether this value can be converted to the given unit.</summary>
        public bool CanConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId); }
        /// <summary>Converts this value to the unit given by <paramref name="dimUnitId"/>.</summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) { return DimUnitConverter.Convert(this, dimUnitId); }
        /// <summary>
        /// Returns this instance unchanged, as its unit is fixed.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so selecting a unit never changes this value.
            return this;
        }
        #endregion
        #region compare
        /// <summary>
        /// Compares this instance to a specified object and returns an integer that indicates 
        /// whether the value of this instance is less than, equal to, or greater than the value
        /// of the specified object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        /// Returns 0 when the values are considered equal, or when <paramref name="other"/> is not a dimensional value.
        /// </returns>
        public int CompareTo(object other)
        {
            // A non-dimensional argument, including null, compares as equal instead of throwing.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue so that a value in another unit is compared
            // by its converted quantity.
            var t = new DimValue((IDimValue)other);
            // If neither "less than" nor "greater than" holds, the result is 0.
            return (DimValue)this < t ? -1 : (DimValue)this > t ? 1 : 0;
        }
        #endregion
        #region object

        /// <summary>
        /// Equality is delegated to DimValue, so equality with values of other types follows
        /// DimValue's rules.
        /// </summary>
        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        /// <summary>
        /// The hash code comes from the DimValue form, so it stays consistent with Equals.
        /// </summary>
        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Formats this value as a text representing the magnitude and its unit.
        /// </summary>
        /// <returns>A string containing value and unit representation</returns>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Formats this value as a text representing the magnitude and its unit, using the culture given by
        /// <paramref name="provider"/> and the given <paramref name="preferences"/>.
        /// </summary>
        /// <returns>A string containing value and unit representation</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Formats this value as a magnitude and a unit according to <paramref name="format"/>.
        /// </summary> 
        /// <returns>A string containing value and unit representation</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Formats this value as a magnitude and a unit according to <paramref name="format"/>, using the culture given by <paramref name="provider"/>.
        /// </summary>
        /// <returns>A string containing value and unit representation</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Formats this value as a magnitude and a unit according to <paramref name="format"/>, using the culture given by <paramref name="provider"/>
        /// and the representation preferences given by <paramref name="preferences"/>.
        /// </summary> 
        /// <returns>A string containing value and unit representation</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);


        /// <summary>
        /// Invariant formatting with 'As Is' magnitude. This method should preferably only be used for serialization or
        /// constant configurations values, for presentation use typical overloads.
        /// </summary>  
        /// <returns>A string containing value and unit representation</returns>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString(); 

        #endregion
        #region IConvertible Members

        /// <summary>
        /// TypeCode.Object is reported because this type is not a primitive. Numeric conversions
        /// other than double throw NotSupportedException.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
        /// <summary>
        /// This overload formats with the provider and default preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        /// <summary>
        /// This returns the raw magnitude in picopascal, without converting to pascal.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) { return Value; }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks for known targets come before the repository lookup. The last branch handles
            // any other registered pressure value type by converting to its unit and calling a
            // constructor that takes one double.
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            else if (conversionType == typeof(double))
                return (this as IConvertible).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var target) && target.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, target.Id).Value);
            
            // This is reached for target types that are not pressure types and for types not
            // registered in the repository.
            throw new NotSupportedException();
        }
        #endregion

        #region internal

        /// <summary>
        /// The data member keeps the name "Value" even though it is backed by a private string
        /// property. Renaming it changes the data contract for stored data.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The serialized member is text with its unit, not the raw double, so the stored data
            // names its own unit.
            get => ToInvariantAsIsString();
            set
            {
                // Deserialization accepts any pressure unit in the stored text and converts it to
                // picopascal. Because the culture is invariant, the stored text does not depend on
                // the machine's culture. For example, "2 Pa" is stored as a Value of 2e12.
                var o = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture, null);
                Value = o.ConvertTo((DimUnitId)PressureUnit.Picopascal).Value;
            }
        }

        #endregion
    }
}
