/*
 * Holds a gravitational-force quantity as a Value plus a settable GravitationalForceUnit. It keeps
 * whatever unit it was built, parsed or deserialized with. Comparison, addition, subtraction,
 * equality, hashing and formatting go through the implicit conversion to DimValue. Results come
 * back through the explicit cast, which checks the dimension and keeps DimValue's unit without
 * converting it. Negation, Abs and multiplication by a double keep the operand's unit. Explicit
 * unit changes go through ConvertTo, ToStandardUnit and AutoSelectUnit, each handing off to
 * DimUnitConverter.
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
    [System.ComponentModel.TypeConverter(typeof(GravitationalForceValueTypeConverter))]
    public partial struct GravitationalForceValue
    : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero is tagged with KilogramForce. The default struct instead holds whatever unit enum
        /// value 0 is.
        /// </summary>
        public static readonly GravitationalForceValue Zero = new GravitationalForceValue(0, unit: GravitationalForceUnit.KilogramForce);

        #region Conversion operators
    
        /// <summary>
        /// Pairs Value with Unit's id unchanged. The comparison and math operators depend on this
        /// cast.
        /// </summary>
        public static implicit operator DimValue(GravitationalForceValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Only the dimension is checked. Within it, the number and unit are copied as they are,
        /// with no conversion.
        /// </summary>
        public static explicit operator GravitationalForceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.GravitationalForce)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits,
                                  value.DimUnit,
                                  Dimension.GravitationalForce));
            }
    
            // The unit id number from DimUnitId is cast straight to the GravitationalForceUnit
            // enum, so this relies on the enum and the repository sharing id numbers.
            return new GravitationalForceValue(value.Value, (GravitationalForceUnit)value.DimUnitId.UnitId);
        }

        #endregion
    
        #region Comparison operators
    
        /// <summary>
        /// Operands may carry different units. DimValue receives each with its own unit and
        /// compares them.
        /// </summary>
        public static bool operator ==(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        
        public static bool operator !=(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// The ordering operators follow the same rule. For example, a value in one unit and a
        /// value in another are compared by DimValue, not by their raw Value numbers.
        /// </summary>
        public static bool operator <(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
    
        #endregion
    
        #region Math operators
    
        /// <summary>
        /// Keeps dv's unit and flips only the number.
        /// </summary>
        public static GravitationalForceValue operator -(GravitationalForceValue dv)
        {
            return new GravitationalForceValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// The result's unit is whatever DimValue's addition returns. The explicit cast keeps that
        /// unit rather than converting to either operand's.
        /// </summary>
        public static GravitationalForceValue operator +(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (GravitationalForceValue)((DimValue)left + (DimValue)right);
        }
    
        public static GravitationalForceValue operator -(GravitationalForceValue left, GravitationalForceValue right)
        {
            return (GravitationalForceValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scales the number and keeps left's unit. For example, 2 in some unit times 3 gives 6 in
        /// that same unit.
        /// </summary>
        public static GravitationalForceValue operator *(GravitationalForceValue left, double right)
        {
            return new GravitationalForceValue(left.Value * right, left.Unit);
        }

        public static GravitationalForceValue operator *(double left, GravitationalForceValue right)
        {
            return new GravitationalForceValue(left * right.Value, right.Unit);
        }
        
        public static DimValue operator *(GravitationalForceValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
    
        /// <summary>
        /// Rebuilt through DimValue and the explicit cast, which keeps left's unit. For example, 9
        /// / 2 gives 4.5 in left's unit.
        /// </summary>
        public static GravitationalForceValue operator /(GravitationalForceValue left, double right)
        {
            return (GravitationalForceValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// A dimensionless numerator divided by a force is no longer a force, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator /(double left, GravitationalForceValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        public static DimValue operator /(GravitationalForceValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion
        
        #region Static factory methods

        /// <summary>
        /// Without a unit argument, parsing goes by dimension, and the unit written in the text is
        /// kept.
        /// </summary>
        public static bool TryParse(string s, out GravitationalForceValue dv)
        {
            if (DimValue.TryParse(s, Dimension.GravitationalForce, out var temp))
            {
                dv = (GravitationalForceValue)temp;
                return true;
            }

            // On failure dv is the default struct, so callers must check the return value before
            // using dv.
            dv = default(GravitationalForceValue);
            return false;
        }
        
        /// <summary>
        /// The unit overload passes a unit id as the default unit instead of the dimension.
        /// Whatever unit is parsed is kept by the cast.
        /// </summary>
        public static bool TryParse(string s, GravitationalForceUnit unit, out GravitationalForceValue dv)
        {
            if (DimValue.TryParse(s, (DimUnitId)unit, out var temp))
            {
                dv = (GravitationalForceValue)temp;
                return true;
            }

            dv = default(GravitationalForceValue);
            return false;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out GravitationalForceValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, Dimension.GravitationalForce, out var temp))
            {
                dv = (GravitationalForceValue)temp;
                return true;
            }

            dv = default(GravitationalForceValue);
            return false;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, GravitationalForceUnit unit, out GravitationalForceValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var temp))
            {
                dv = (GravitationalForceValue)temp;
                return true;
            }

            dv = default(GravitationalForceValue);
            return false;
        }
        
        /// <summary>
        /// Parse has the same four shapes as TryParse, but throws instead of returning false. A
        /// value of another dimension fails at the explicit cast.
        /// </summary>
        public static GravitationalForceValue Parse(string s)
        {
            return (GravitationalForceValue)DimValue.Parse(s, Dimension.GravitationalForce);
        }
        
        public static GravitationalForceValue Parse(string s, GravitationalForceUnit unit)
        {
            return (GravitationalForceValue)DimValue.Parse(s, (DimUnitId)unit);
        }
        
        public static GravitationalForceValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (GravitationalForceValue)DimValue.Parse(s, Dimension.GravitationalForce, provider, preferences);
        }
        
        public static GravitationalForceValue Parse(string s, GravitationalForceUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (GravitationalForceValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion
    
        #region Instance constructors
        
        /// <summary>
        /// Value and unit are stored exactly as given.
        /// </summary>
        public GravitationalForceValue(double value, GravitationalForceUnit unit)
        {
            Value = value;
            Unit = unit;
        }
        
        /// <summary>
        /// Keeps the parsed number and unit unconverted.
        /// </summary>
        public GravitationalForceValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var dv = DimValue.Parse(s, Dimension.GravitationalForce, provider, preferences);
            Value = dv.Value;
            // Casts the unit id number to the enum, as the explicit DimValue cast does.
            Unit = (GravitationalForceUnit)dv.DimUnitId.UnitId;
        }
        
        #endregion
        
        #region Properties
    
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets or sets the unit of the value.
        /// </summary>
        public GravitationalForceUnit Unit { get; set; }

        /// <summary>
        /// Both IDimValue unit members follow the current Unit, which is settable, so they change
        /// if Unit is reassigned.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }
    
        /// <summary>
        /// The unit object is looked up in DimUnitRepository.Units on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion
        
        #region Methods
        
        /// <summary>
        /// Keeps the unit, so a negative Value becomes its magnitude in the same unit.
        /// </summary>
        public GravitationalForceValue Abs()
        {
            return new GravitationalForceValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts the GravitationalForceValue to its equivalent standard value in GravitationalForceUnit.KilogramForce.
        /// </summary>
        /// <returns>
        /// The converted GravitationalForceValue to the standard unit value.
        /// </returns>
        public GravitationalForceValue ToStandardUnit()
        {
            // Already-standard values are returned unchanged. Others are converted to
            // KilogramForce.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (GravitationalForceValue)DimUnitConverter.Convert(this, (DimUnitId)GravitationalForceUnit.KilogramForce);
        }

        /// <summary>
        /// The cast back needs DimUnitConverter to return a value of this dimension. Otherwise it
        /// throws InvalidCastException.
        /// </summary>
        public GravitationalForceValue ConvertTo(GravitationalForceUnit unit)
        {
            return (GravitationalForceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }       
        
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }
        
        /// <summary>
        /// DimUnitConverter chooses the unit for the given system, so the returned unit may differ
        /// from Unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }
        
        /// <summary>
        /// Anything that is not an IDimValue, including null, compares as 0.
        /// </summary>
        public int CompareTo(object? other)
        {
            var val = other as IDimValue;
            if (null == val)
            {
                return 0;
            }

            // DimValue's operators compare the two values, each with its own unit.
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
        /// Equality and hashing both delegate to DimValue, so equal values hash alike.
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
        /// This overload and ToString(format, provider) call DimValue's overloads without a
        /// preventUnitConversion argument. The others pass false.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            // Passing false leaves unit conversion allowed, so provider and preferences reach
            // DimValue's formatting unrestricted.
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: false);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: false);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: false);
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

        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // This type does not convert to a double
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks the named types first. It then falls back to a registered unit-specific value
        /// type of this dimension. Any other target throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // Returns a boxed copy of itself with its own unit.
            if (conversionType == typeof(GravitationalForceValue))
            {
                return this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            
            // DimValue and IDimValue both receive a DimValue built from this value's current
            // number and unit.
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
 
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
 
            
            // Only value types registered in UnitsByType with the GravitationalForce dimension
            // qualify.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.GravitationalForce)
            {
                // The value is converted to the target unit, then passed as the single double
                // argument to that type's constructor.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value)!;
            }
            
            throw new NotSupportedException();
        }

        /// <summary>
        /// Data contracts serialize this string in place of Value and Unit, so the unit is written
        /// as text with the number.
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
                // Parses by dimension in the invariant culture, so the round trip does not depend
                // on the current culture.
                var dv = DimValue.Parse(value, Dimension.GravitationalForce, CultureInfo.InvariantCulture);
                // Unit and Value are both taken from the parsed result unconverted, so the
                // deserialized struct keeps the unit written in the text.
                Unit = (GravitationalForceUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
        #endregion
    }
}
