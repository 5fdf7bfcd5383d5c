using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A PowerMilliwattValue value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PowerMilliwattValueTypeConverter))]
    public struct PowerMilliwattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Convert from PowerMilliwattValue to DimValue.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static implicit operator DimValue(PowerMilliwattValue value)
        {
            // The unit id comes from the fixed Unit property, so the resulting DimValue always
            // carries milliwatts no matter how Value was set.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Convert from DimValue to PowerMilliwattValue.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static explicit operator PowerMilliwattValue(DimValue value)
        {
            // Only the dimension is checked here. Any power unit is accepted and rescaled below,
            // while a value of another dimension fails with InvalidCastException instead of being
            // reinterpreted.
            if (value.DimUnit.Dimension != Dimension.Power)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
            }

            // The number is rescaled to milliwatts rather than copied. A watt DimValue of 1.5
            // becomes a PowerMilliwattValue of 1500.
            return new PowerMilliwattValue(value.ConvertTo((DimUnitId)PowerUnit.Milliwatt).Value);
        }
        
        /// <summary>
        /// Convert from PowerMilliwattValue to PowerValue.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static implicit operator PowerValue(PowerMilliwattValue value)
        {
            // The number and the milliwatt unit are passed through unchanged, so the conversion
            // needs no rescaling.
            return new PowerValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Convert from PowerValue to PowerMilliwattValue.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static implicit operator PowerMilliwattValue(PowerValue value)
        {
            // This conversion is implicit even though it rescales. A PowerValue held in watts is
            // multiplied into milliwatts before it is stored.
            return new PowerMilliwattValue(value.ConvertTo(PowerUnit.Milliwatt).Value);
        }

        /// <summary>
        /// Convert from PowerMilliwattValue to  double.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static implicit operator double(PowerMilliwattValue value)
        {
            // The unit is dropped. A value of 1500 mW becomes the bare number 1500, not 1.5, so
            // mixing this with watt doubles gives a wrong result.
            return value.Value;
        }

        /// <summary>
        /// Convert from double to  PowerMilliwattValue.
        /// </summary>
        /// <param name="value">The source value to convert.</param>
        /// <returns>The destination value of conversion.</returns>
        public static implicit operator PowerMilliwattValue(double value)
        {
            // The double is taken as milliwatts as-is, with no check. NaN and infinities pass
            // through.
            return new PowerMilliwattValue(value);
        }
        
        /// <summary>
        /// Compare  PowerMilliwattValue values for equality.
        /// </summary>
        public static bool operator == (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            // Equality is delegated to DimValue, so Equals and GetHashCode below must route
            // through DimValue as well to stay consistent with this operator.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compare  PowerMilliwattValue values for non-equality.
        /// </summary>
        public static bool operator != (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            // Non-equality uses the DimValue operator for the same consistency.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Compare  PowerMilliwattValue values for less-then.
        /// </summary>
        public static bool operator < (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Compare  PowerMilliwattValue values for less-then-or-equal-to.
        /// </summary>
        public static bool operator <= (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Compare  PowerMilliwattValue values for greater-then.
        /// </summary>
        public static bool operator > (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Compare  PowerMilliwattValue values for greater-then-or-equal-to.
        /// </summary>
        public static bool operator >= (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        
        /// <summary>
        /// Unary negation operator for  PowerMilliwattValue.
        /// </summary>
        public static PowerMilliwattValue operator - (PowerMilliwattValue dv)
        {
            // Negation works on the raw number because the unit cannot change.
            return new PowerMilliwattValue(-dv.Value);
        }

        /// <summary>
        /// Binary addition operator for  PowerMilliwattValue.
        /// </summary>
        public static PowerMilliwattValue operator + (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            // The sum is computed as DimValue and cast back. The explicit cast re-checks the
            // dimension and rescales the result to milliwatts.
            return (PowerMilliwattValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Binary subtraction operator for  PowerMilliwattValue.
        /// </summary>
        public static PowerMilliwattValue operator - (PowerMilliwattValue left, PowerMilliwattValue right)
        {
            // This follows the same path as addition: the result is brought back to milliwatts by
            // the explicit cast.
            return (PowerMilliwattValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scalar multiplication of  PowerMilliwattValue and double.
        /// </summary>
        public static PowerMilliwattValue operator * (PowerMilliwattValue left, double right)
        {
            // Scaling keeps the unit, so the multiplication is done on Value directly. Overflow
            // follows double rules and yields infinity.
            return new PowerMilliwattValue(left.Value * right);
        }

        /// <summary>
        /// Scalar multiplication of double and  PowerMilliwattValue. 
        /// </summary>
        public static PowerMilliwattValue operator * (double left, PowerMilliwattValue right)
        {
            return new PowerMilliwattValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication of  PowerMilliwattValue and DimValue.
        /// </summary>
        public static DimValue operator * (PowerMilliwattValue left, DimValue right)
        {
            // The product of two dimensional values generally changes the dimension, so a DimValue
            // is returned.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Scalar division of PowerMilliwattValue by double. 
        /// </summary>
        public static PowerMilliwattValue operator / (PowerMilliwattValue left, double right)
        {
            // The quotient is built in milliwatts and then passed through the explicit cast.
            // Dividing by zero follows double rules and gives an infinity or NaN, not an
            // exception.
            return (PowerMilliwattValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Scalar division of double by PowerMilliwattValue.
        /// </summary>
        public static DimValue operator / (double left, PowerMilliwattValue right)
        {
            // The number is wrapped as dimensionless so that DimValue division yields the inverse
            // dimension, which cannot be held as a power.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division of a PowerMilliwattValue object by a DimValue object.
        /// </summary>
        public static DimValue operator / (PowerMilliwattValue left, DimValue right)
        {
            // Dividing by another dimensional value can produce any dimension, so the result stays
            // a DimValue.
            return (DimValue)left / right;
        }
        
        /// <summary>
        /// Converts the String representation of a value in MilliwattUnit to its PowerMilliwattValue equivalent. A return value indicates whether the conversion succeeded or failed.
        /// </summary>
        public static bool TryParse(string s, out PowerMilliwattValue dv)
        {
            DimValue val;

            // Milliwatt is passed as the unit for DimValue parsing. A non-power result makes the
            // following cast throw rather than return false.
            bool retVal = DimValue.TryParse(s, PowerMilliwattUnit.Instance.Id, out val);
            
            if(retVal)
            {
                dv = (PowerMilliwattValue) val;
            }
            else
            {
                // On failure the out value is zero milliwatts, so callers must check the return
                // value.
                dv = default(PowerMilliwattValue);
            }
            
            return retVal;
        }

        /// <summary>
        /// Converts the String representation of a value in MilliwattUnit to its PowerMilliwattValue equivalent using the specified provider and preferences. A return value indicates whether the conversion succeeded or failed.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerMilliwattValue dv)
        {
            DimValue val;

            // This overload is the same as the one above, with culture and unit preferences passed
            // through to DimValue parsing.
            bool retVal = DimValue.TryParse(s, provider, preferences, PowerMilliwattUnit.Instance.Id, out val);
            
            if(retVal)
            {
                dv = (PowerMilliwattValue) val;
            }
            else
            {
                // On failure the out value is zero milliwatts here too.
                dv = default(PowerMilliwattValue);
            }
            
            return retVal;
        }
        
        /// <summary>
        /// Converts the string representation of a value with MilliwattUnit to its PowerMilliwattValue equivalent and returns it.
        /// </summary>
        public static PowerMilliwattValue Parse(string s)
        {
            // Unlike TryParse, a parse failure or a non-power result throws from here.
            return (PowerMilliwattValue)DimValue.Parse(s, PowerMilliwattUnit.Instance.Id);
        }
        
        /// <summary>
        /// Converts the string representation of a value with MilliwattUnit to its PowerMilliwattValue equivalent using the specified provider and preferences.
        /// </summary>
        public static PowerMilliwattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The null default for preferences is passed straight through to DimValue.Parse.
            return (PowerMilliwattValue) DimValue.Parse(s, PowerMilliwattUnit.Instance.Id, provider, preferences);
        }
        
        /// <summary>
        /// Instantiate a type PowerMilliwattValue with the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public PowerMilliwattValue(double value)
        {
            // The value is stored as milliwatts. The unit is not a field, so an instance can never
            // carry another unit.
            Value = value;
        }
        
        /// <summary>
        /// Instantiate a type PowerMilliwattValue from a string representation of a value and a unit.
        /// </summary>
        /// <param name="s">The string representation of a value in the specified unit.</param>
        /// <param name="provider">The provider to use for the conversion.</param>
        /// <param name="preferences">The unit preferences.</param>
        public PowerMilliwattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsedDimValue = DimValue.Parse(s, (DimUnitId)PowerUnit.Milliwatt, provider, preferences);
            // The parsed amount is normalized to milliwatts, so an input of 1.5 watts is stored as
            // 1500.
            Value = parsedDimValue.ConvertTo((DimUnitId)PowerUnit.Milliwatt).Value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit. Type of  MilliwattUnit
        /// </summary>
        public PowerUnit Unit
        {
            get
            {
                // The unit is a constant. Assigning Value changes only the number.
                return PowerUnit.Milliwatt;
            }
        }
        
        /// <summary>
        /// Returns the <see cref="DimUnitId"/> of the measurement unit.
        /// </summary>
        /// <remarks>
        /// Implements the <see cref="IDimValue"/> interface.
        /// </remarks>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit; 
        
        /// <summary>
        /// Gets the <see cref="IDimUnit"/> of the measurement unit.
        /// </summary>
        /// <remarks>
        /// Implements the <see cref="IDimValue"/> interface.
        /// </remarks>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];
        
        /// <summary>
        /// Calculates the absolute value of the given  PowerMilliwattValue.
        /// </summary>
        public PowerMilliwattValue Abs()
        {
            // Math.Abs keeps NaN as NaN. Negative zero becomes positive zero.
            return new PowerMilliwattValue(Math.Abs(this.Value));
        }
        
        /// <summary>
        /// Returns the <see cref="PowerValue"/> converted to the standard unit it is defined in.
        /// </summary>
        public PowerValue ToStandardUnit()
        {
            // When milliwatt is the standard unit, the value is returned without conversion.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (PowerValue) this;
            }

            // Otherwise the value is converted to watts, so the result of this method can be in a
            // different unit from this instance.
            return (PowerValue) DimUnitConverter.Convert(this, (DimUnitId)PowerUnit.Watt);
        }
        
        /// <summary>
        /// Converts the <see cref="PowerValue"/> to the given <see cref="PowerUnit"/>.
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit)
        {
            // The return type is the general PowerValue, because the target unit may be any power
            // unit.
            return (PowerValue) DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns <c>true</c> if the registered type can be converted to the given <see cref="DimUnitId"/>.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // This only asks the converter whether the units are compatible. Nothing is converted.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }
       
        /// <summary>
        /// Converts the registered type to the given <see cref="DimUnitId"/> and returns a <see cref="IDimValue"/> instance.
        /// </summary>
        /// <remarks>
        /// Implements the <see cref="IDimValue"/> interface.
        /// </remarks>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The target unit may be of any kind that the converter supports.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the units for the value based on the provided preferred unit system and returns the result.
        /// </summary>
        /// <remarks>
        /// Implements the <see cref="IDimValue"/> interface.
        /// </remarks>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored. This type stays in milliwatts, so it returns itself
            // unchanged.
            return this;
        }
        
        /// <summary>
        /// Compares the <see cref="DimValue"/> with the given <see cref="DimValue"/> and returns: <c>1</c> if the instance is greater,
        /// <c>-1</c> if the instance is smaller, <c>0</c> if the instances are equal. Returns <c>0</c> if the given
        /// object is not a <see cref="IDimValue"/>.
        /// </summary>
        /// <remarks>
        /// Implements the <see cref="IComparable"/> interface.
        /// </remarks>
        public int CompareTo(object other)
        {
            // Null and non-dimensional objects compare as equal (0) instead of throwing. A sort
            // over mixed objects will not fail, but it leaves them unordered.
            if(!(other is IDimValue))
            {
                return 0;
            }
            
            // The other value is wrapped in a DimValue so that mixed units compare by amount, not
            // by raw number. For example, 1500 mW against 1 W returns 1.
            var otherValue = new DimValue((IDimValue)other);

            if((DimValue)this < otherValue)
            {
                return -1;
            }
            if((DimValue)this > otherValue)
            {
                return 1;
            }
            // This is reached when neither < nor > holds, which includes equal values and any pair
            // for which both operators return false.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this <see cref="DimValue"/>.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation (see example below) by using the default unit, current culture, and current preferences.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that contains the unit suffix corresponding to the current culture's positive symbol, followed by this value as a smallest number of decimals possible, but not exceeding the NumberDecimalDigits for the current culture and current preferences precision (example: +34,5601 kuT).
        /// </returns>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation (see example below) by using the specified culture, default unit and current preferences.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">Unit preferences.</param>
        /// <returns>
        /// A string that contains the unit suffix corresponding to a positive symbol defined by provider , followed by this value as a smallest number of decimals possible, but not exceeding the NumberDecimalDigits for provider and current preferences precision (example: $+34.5601 MilliwattUnit).
        /// </returns>
        /// <exception cref="System.ArgumentNullException"> provider is null.</exception>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation. The format of the string is determined by the given format. This method uses the default unit, preferences, and current culture.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <exception cref="System.FormatException">The  format is not a valid format string.</exception>
        /// <returns>The string representation of the value of this instance as specified by format and including unit suffix.</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation in the given format and culture specific format information. This method uses the default unit and current preferences.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <exception cref="System.FormatException">The  format is not a valid format string.</exception>
        /// <returns>The string representation of the value of this instance as specified by format and culture-specific format information supplied by provider and including unit suffix.</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation in the given format, culture specific format information and preferences.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <param name="preferences">Unit preferences.</param>
        /// <exception cref="System.FormatException">The  format is not a valid format string.</exception>
        /// <returns>The string representation of the value of this instance as specified by format and culture-specific format information supplied by provider and including locale specific unit suffix.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// The DimValue invariant form is used by SerValue. Changing its format breaks reading of
        /// stored data.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
        
        #region IConvertible

        /// <summary>
        /// Returns the code for TypeCode.Object
        /// </summary>
        TypeCode IConvertible.GetTypeCode()  { return TypeCode.Object; }

        /// <summary>
        /// Only the string, double and ToType conversions are supported. Every other primitive
        /// conversion throws NotSupportedException.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)    { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider)       { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider)       { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider)     { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider)     { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider)      { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider)      { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider)      { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider)      { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider)      { throw new NotSupportedException(); }
        /// <summary>
        /// Preferences default to null here, so only the provider affects the text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) { return this.ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider)      { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider)      { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider)      { throw new NotSupportedException(); }

        /// <summary>
        /// The raw number is returned in milliwatts, not in watts.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) { return this.Value; }

        /// <summary>
        /// Converts the  value of a  PowerMilliwattValue instance to a  value of another base: PowerValue.
        /// </summary>
        /// <param name="conversionType">The type to convert the value to.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information.</param>
        /// <exception cref="System.NotSupportedException">The conversion type is not supported.</exception>
        /// <returns>The value of the current PowerMilliwattValue instance converted to the value of conversionType.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The direct target types are checked first and never reach the repository lookup.
            if (conversionType == typeof(PowerValue))
            {
                return (PowerValue)this;
            }
            
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            
            if (conversionType == typeof(IDimValue))
            {
                // An IDimValue request is answered with a DimValue instance, not with this struct.
                return (DimValue)this;
            }
            
            IDimUnit targetUnit;
            
            // Other types are resolved through the unit repository. Unregistered types fall
            // through to the final throw.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit))
            {
                // A registered type of another dimension falls through to NotSupportedException.
                if (targetUnit.Dimension == Dimension.Power)
                {
                    var newValue = DimUnitConverter.Convert(this, targetUnit.Id).Value;
                    // The target type needs a public constructor that takes a single double, the
                    // number already converted to that type's unit.
                    return Activator.CreateInstance(conversionType, newValue);
                }
            }
            
            // Every conversion not handled above ends here.
            throw new NotSupportedException();
        }
        
        #endregion IConvertible

        #region Serialization

        /// <summary>
        ///  Serialization only property.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The value is written as an invariant-culture string with its unit, so the stored
            // form does not depend on the culture.
            get => this.ToInvariantAsIsString();
            set
            {
                // The invariant culture with no preferences mirrors the getter, so data written on
                // one machine reads back the same on another.
                DimValue parsedDimValue = DimValue.Parse(value, Dimension.Power, CultureInfo.InvariantCulture, preferences: null);
                // A stored value in any power unit is rescaled to milliwatts on read. Data written
                // by PowerWattValue with 1.5 reads as 1500.
                this.Value = parsedDimValue.ConvertTo((DimUnitId)PowerUnit.Milliwatt).Value;
            }
        }
        #endregion Serialization

        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly PowerMilliwattValue Zero = new PowerMilliwattValue(0);
    }
}
