/*
 * Wraps a single double as a power level that is fixed to decibel-milliwatts. Only Value is
 * stored, and Unit always reports DecibelWattUnit.DecibelMilliwatt. Comparison, addition,
 * subtraction, equality, hashing and formatting all convert to DimValue and let it do the work.
 * Negation and multiplication by a double act on Value directly. Every path that takes in a value
 * in another DecibelWatt unit converts it into decibel-milliwatts first, so Value always means
 * decibel-milliwatts. Those paths are the explicit DimValue cast, the DecibelWattValue cast,
 * parsing, the string constructor and data-contract deserialization.
 */
#nullable enable

using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = @"http://dimensional.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(DecibelWattDecibelMilliwattValueTypeConverter))]
    public partial struct DecibelWattDecibelMilliwattValue
    : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators
    
        /// <summary>
        /// Pairs Value with the fixed decibel-milliwatt unit id. Most operators below rely on this
        /// cast to reach DimValue's arithmetic and comparison.
        /// </summary>
        public static implicit operator DimValue(DecibelWattDecibelMilliwattValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects any DimValue outside the DecibelWatt dimension with InvalidCastException. Any
        /// unit inside that dimension is accepted and converted.
        /// </summary>
        public static explicit operator DecibelWattDecibelMilliwattValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DecibelWatt)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits,
                                  value.DimUnit,
                                  Dimension.DecibelWatt));
            }
    
            // The conversion is needed because this struct cannot store a unit. Copying
            // value.Value as it stands would silently reinterpret a decibel-watt number as
            // decibel-milliwatts.
            return new DecibelWattDecibelMilliwattValue(value.ConvertTo((DimUnitId)DecibelWattUnit.DecibelMilliwatt).Value);
        }
        
        public static implicit operator DecibelWattValue(DecibelWattDecibelMilliwattValue value)
        {
            return new DecibelWattValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit, because every DecibelWattValue shares this dimension and is converted rather
        /// than rejected.
        /// </summary>
        public static implicit operator DecibelWattDecibelMilliwattValue(DecibelWattValue value)
        {
            return new DecibelWattDecibelMilliwattValue(value.ConvertTo(DecibelWattUnit.DecibelMilliwatt).Value);
        }

        public static implicit operator double(DecibelWattDecibelMilliwattValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// A bare double carries no unit, so it is taken as decibel-milliwatts without conversion.
        /// For example, 5.0 becomes 5 dBm.
        /// </summary>
        public static implicit operator DecibelWattDecibelMilliwattValue(double value)
        {
            return new DecibelWattDecibelMilliwattValue(value);
        }

        #endregion
    
        #region Comparison operators
    
        /// <summary>
        /// Both sides are always in decibel-milliwatts, so DimValue compares like units.
        /// </summary>
        public static bool operator ==(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        
        public static bool operator !=(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
    
        #endregion
    
        #region Math operators
    
        /// <summary>
        /// Negation flips Value alone. For example, 10 dBm becomes -10 dBm.
        /// </summary>
        public static DecibelWattDecibelMilliwattValue operator -(DecibelWattDecibelMilliwattValue dv)
        {
            return new DecibelWattDecibelMilliwattValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed by DimValue. The explicit cast then brings the result back into
        /// decibel-milliwatts, whatever unit DimValue chose.
        /// </summary>
        public static DecibelWattDecibelMilliwattValue operator +(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DecibelWattDecibelMilliwattValue)((DimValue)left + (DimValue)right);
        }
    
        public static DecibelWattDecibelMilliwattValue operator -(DecibelWattDecibelMilliwattValue left, DecibelWattDecibelMilliwattValue right)
        {
            return (DecibelWattDecibelMilliwattValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling skips DimValue and multiplies Value directly. For example, 3 dBm * 2 gives Value
        /// 6.
        /// </summary>
        public static DecibelWattDecibelMilliwattValue operator *(DecibelWattDecibelMilliwattValue left, double right)
        {
            return new DecibelWattDecibelMilliwattValue(left.Value * right);
        }

        public static DecibelWattDecibelMilliwattValue operator *(double left, DecibelWattDecibelMilliwattValue right)
        {
            return new DecibelWattDecibelMilliwattValue(left * right.Value);
        }
        
        public static DimValue operator *(DecibelWattDecibelMilliwattValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
    
        /// <summary>
        /// Unlike multiplication, the quotient is rebuilt as a DimValue and passed through the
        /// explicit cast, so it goes through the dimension check and conversion. For example, 10 /
        /// 4 yields Value 2.5.
        /// </summary>
        public static DecibelWattDecibelMilliwattValue operator /(DecibelWattDecibelMilliwattValue left, double right)
        {
            return (DecibelWattDecibelMilliwattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The numerator is tagged as dimensionless, so the result has a different dimension. That
        /// is why this operator returns DimValue and not this struct.
        /// </summary>
        public static DimValue operator /(double left, DecibelWattDecibelMilliwattValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        public static DimValue operator /(DecibelWattDecibelMilliwattValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion
        
        #region Static factory methods

        /// <summary>
        /// Parses with decibel-milliwatts as the default unit. The explicit cast then converts
        /// whatever DecibelWatt unit was parsed into decibel-milliwatts. A parsed value of another
        /// dimension makes that cast throw rather than return false.
        /// </summary>
        public static bool TryParse(string s, out DecibelWattDecibelMilliwattValue dv)
        {
            if (DimValue.TryParse(s, DecibelWattDecibelMilliwattUnit.Instance.Id, out var temp))
            {
                dv = (DecibelWattDecibelMilliwattValue)temp;
                return true;
            }

            // On failure dv is the default struct: Value is 0, and Unit is still
            // decibel-milliwatts because Unit is computed, not stored.
            dv = default(DecibelWattDecibelMilliwattValue);
            return false;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DecibelWattDecibelMilliwattValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, DecibelWattDecibelMilliwattUnit.Instance.Id, out var temp))
            {
                dv = (DecibelWattDecibelMilliwattValue)temp;
                return true;
            }

            dv = default(DecibelWattDecibelMilliwattValue);
            return false;
        }
        
        public static DecibelWattDecibelMilliwattValue Parse(string s)
        {
            return (DecibelWattDecibelMilliwattValue)DimValue.Parse(s, DecibelWattDecibelMilliwattUnit.Instance.Id);
        }
        
        public static DecibelWattDecibelMilliwattValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (DecibelWattDecibelMilliwattValue)DimValue.Parse(s, DecibelWattDecibelMilliwattUnit.Instance.Id, provider, preferences);
        }

        #endregion
    
        #region Instance constructors
        
        /// <summary>
        /// The only place Value is set directly apart from deserialization and the string
        /// constructor. The number is taken as decibel-milliwatts.
        /// </summary>
        public DecibelWattDecibelMilliwattValue(double value)
        {
            Value = value;
        }
        
        /// <summary>
        /// Like Parse, this constructor parses with decibel-milliwatts as the default unit, and
        /// then converts the result into decibel-milliwatts.
        /// </summary>
        public DecibelWattDecibelMilliwattValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Parse uses the DecibelMilliwatt enum member cast to DimUnitId, while the static
            // Parse methods use DecibelWattDecibelMilliwattUnit.Instance.Id.
            var dv = DimValue.Parse(s, (DimUnitId)DecibelWattUnit.DecibelMilliwatt, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)DecibelWattUnit.DecibelMilliwatt).Value;
        }
        
        #endregion
        
        #region Properties
    
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the unit of the value.
        /// </summary>
        public DecibelWattUnit Unit { get { return DecibelWattUnit.DecibelMilliwatt; } }

        /// <summary>
        /// Derived from the fixed Unit, so it never varies between instances.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }
    
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion
        
        #region Methods
        
        /// <summary>
        /// Keeps the unit, so -3 dBm becomes 3 dBm.
        /// </summary>
        public DecibelWattDecibelMilliwattValue Abs()
        {
            return new DecibelWattDecibelMilliwattValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the DecibelWattDecibelMilliwattValue to its equivalent standard value in DecibelWattUnit.DecibelWatt.
        /// </summary>
        /// <returns>
        /// The converted DecibelWattDecibelMilliwattValue to the standard unit value.
        /// </returns>
        public DecibelWattValue ToStandardUnit()
        {
            // If the registry marks decibel-milliwatts as standard, this returns itself through
            // the implicit DecibelWattValue cast. Otherwise DimUnitConverter produces a
            // decibel-watt value.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (DecibelWattValue)DimUnitConverter.Convert(this, (DimUnitId)DecibelWattUnit.DecibelWatt);
        }

        /// <summary>
        /// Returns DecibelWattValue, not this struct, because the target unit may differ from
        /// decibel-milliwatts.
        /// </summary>
        public DecibelWattValue ConvertTo(DecibelWattUnit unit)
        {
            return (DecibelWattValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }       
        
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// The interface form accepts any unit id. The result is whatever DimUnitConverter
        /// produces, not necessarily this struct.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// This method does nothing. It is just for IDimValue compliance.
        /// </summary>
        /// <param name="preferredSystem">
        /// Not used
        /// </param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Returning this keeps the result consistent with Unit, which is fixed and has no
            // setter.
            return this;
        }
        
        /// <summary>
        /// Anything that is not an IDimValue, including null, compares as 0, the same as an equal
        /// value.
        /// </summary>
        public int CompareTo(object? other)
        {
            var val = other as IDimValue;
            if (null == val)
            {
                return 0;
            }

            // The other value is wrapped as a DimValue, so it may be in any unit, and DimValue's
            // operators handle the comparison.
            var dv = new DimValue(val);
            if ((DimValue)this < dv)
            {
                return -1;
            }

            if ((DimValue)this > dv)
            {
                return 1;
            }

            return 0;
        }
        
        /// <summary>
        /// Equality and GetHashCode both delegate to DimValue, so values that compare equal also
        /// hash alike.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }
    
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every ToString overload passes preventUnitConversion true, so the text is produced
        /// without unit conversion.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion
        
        #region IConvertible members
        
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }
        
        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            // This type does not convert to a boolean
            throw new NotSupportedException();
        }
        
        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            // This type does not convert to a byte
            throw new NotSupportedException();
        }
        
        char IConvertible.ToChar(IFormatProvider? provider)
        {
            // This type does not convert to a character
            throw new NotSupportedException();
        }
        
        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            // This type does not convert to a DateTime
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            // This type does not convert to a decimal
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            // This type does not convert to an Int16
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            // This type does not convert to an Int32
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            // This type does not convert to an Int64
            throw new NotSupportedException();
        }
        
        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            // This type does not convert to an SByte
            throw new NotSupportedException();
        }
        
        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            // This type does not convert to a Single
            throw new NotSupportedException();
        }

        /// <summary>
        /// Formats with the given provider and no preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            // This type does not convert to an UInt16
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            // This type does not convert to an UInt32
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            // This type does not convert to an UInt64
            throw new NotSupportedException();
        }

        /// <summary>
        /// The only numeric IConvertible target supported. It returns Value in decibel-milliwatts,
        /// unconverted.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks the named types first. It then falls back to any unit-specific value type
        /// registered for the DecibelWatt dimension. Any other target throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(DecibelWattValue))
            {
                // Uses the implicit cast, so the result carries the decibel-milliwatt unit.
                return (DecibelWattValue)this;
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
                return (DimValue)this;
            }
 
            
            // UnitsByType maps a value struct to its unit. Only units of this dimension qualify.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.DecibelWatt)
            {
                // The value is converted to the target unit and passed to a constructor taking one
                // double. The target type must have a (double) constructor, like this struct's
                // own.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value)!;
            }
            
            throw new NotSupportedException();
        }

        /// <summary>
        /// Data contracts serialize this string in place of the double, so the unit is written as
        /// text alongside the number.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing by dimension with the invariant culture accepts any DecibelWatt unit
                // written in the text, regardless of the current culture. The value is then
                // converted so Value stays in decibel-milliwatts.
                var dv = DimValue.Parse(value, Dimension.DecibelWatt, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)DecibelWattUnit.DecibelMilliwatt).Value;
            }
        }
        #endregion
        
        /// <summary>
        /// Value 0, meaning 0 dBm.
        /// </summary>
        public static readonly DecibelWattDecibelMilliwattValue Zero = new DecibelWattDecibelMilliwattValue(0);
    }
}
