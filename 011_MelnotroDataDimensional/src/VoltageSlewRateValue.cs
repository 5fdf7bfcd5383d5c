/*
 * Provides a voltage-slew-rate quantity that stores both a number and a settable
 * VoltageSlewRateUnit, and keeps whatever unit it was given instead of normalizing. Arithmetic,
 * comparison, equality and formatting convert the value to the general DimValue and cast the
 * result back. The explicit cast from DimValue checks the dimension and copies the number and unit
 * unchanged. The parse methods take either a dimension or a specific unit, the string constructor
 * and the private DataContract property keep the parsed unit, and conversion to another unit
 * happens only through ToStandardUnit, ConvertTo or IDimValue.ConvertTo.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A value with unit of VoltPerSecond.
    /// 
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(VoltageSlewRateValueTypeConverter))]
    public struct VoltageSlewRateValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Pairs the number with this value's own unit id, so the DimValue operators see the value
        /// in the unit it was created with.
        /// </summary>
        public static implicit operator DimValue(VoltageSlewRateValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator VoltageSlewRateValue(DimValue value)
        {
            // A DimValue of another dimension throws InvalidCastException with a formatted
            // resource message.
            if (value.DimUnit.Dimension != Dimension.VoltageSlewRate)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageSlewRate));
        
            // The number is kept as it is, and the unit enum is taken from the UnitId part of the
            // DimUnitId, so no rescaling happens.
            return new VoltageSlewRateValue(value.Value, (VoltageSlewRateUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality and ordering compare DimValue forms that may carry different units, so any unit
        /// handling comes from DimValue's operators.
        /// </summary>
        public static bool operator ==(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation and scaling by a double keep the operand's unit; for example, 10 V/s * 3 gives
        /// 30 V/s.
        /// </summary>
        public static VoltageSlewRateValue operator -(VoltageSlewRateValue dv)
        {
            return new VoltageSlewRateValue(-dv.Value, dv.Unit);
        }

        public static VoltageSlewRateValue operator +(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            // The sum or difference comes from DimValue, and the cast keeps whatever unit DimValue
            // returns.
            return (VoltageSlewRateValue)((DimValue)left + (DimValue)right);
        }

        public static VoltageSlewRateValue operator -(VoltageSlewRateValue left, VoltageSlewRateValue right)
        {
            return (VoltageSlewRateValue)((DimValue)left - (DimValue)right);
        }

        public static VoltageSlewRateValue operator *(VoltageSlewRateValue left, double right)
        {
            return new VoltageSlewRateValue(left.Value * right, left.Unit);
        }

        public static VoltageSlewRateValue operator *(double left, VoltageSlewRateValue right)
        {
            return new VoltageSlewRateValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(VoltageSlewRateValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static VoltageSlewRateValue operator /(VoltageSlewRateValue left, double right)
        {
            // Division by a double keeps the dividend's unit: the quotient is wrapped with
            // left.Unit and the cast copies both back.
            return (VoltageSlewRateValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, VoltageSlewRateValue right)
        {
            // The double becomes a dimensionless DimValue before the division, so a DimValue with
            // the unit produced by DimValue division is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VoltageSlewRateValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion Operators

        #region Static methods

        public static bool TryParse(string s, out VoltageSlewRateValue dv)
        {
            DimValue dimValue;
            // Parses by dimension, so the result keeps whichever slew-rate unit was read. On
            // failure dv is the default struct, with Value 0 and Unit at the enum's default.
            bool result =  DimValue.TryParse(s, Dimension.VoltageSlewRate, out dimValue);
            if (result)
                dv =  (VoltageSlewRateValue)dimValue;
            else
                dv = new VoltageSlewRateValue();
            return result;
        }
    
        public static bool TryParse(string s, VoltageSlewRateUnit unit, out VoltageSlewRateValue dv)
        {
            DimValue dimValue;
            // This overload passes a specific unit id to DimValue.TryParse. The cast afterwards
            // copies whatever unit the parsed DimValue holds.
            bool result = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
            if (result)
                dv = (VoltageSlewRateValue)dimValue;
            else
                dv = new VoltageSlewRateValue();
            return result;
        }
    
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageSlewRateValue dv)
        {
            DimValue dimValue;
            bool result =  DimValue.TryParse(s, provider, preferences, Dimension.VoltageSlewRate, out dimValue);
            if (result)
                dv =  (VoltageSlewRateValue)dimValue;
            else
                dv = new VoltageSlewRateValue();
    
            return result;
        }
    
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, VoltageSlewRateUnit unit, out VoltageSlewRateValue dv)
        {
            DimValue dimValue;
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimValue);
            if (result)
                dv = (VoltageSlewRateValue)dimValue;
            else
                dv = new VoltageSlewRateValue();
    
            return result;
        }
    
        public static VoltageSlewRateValue Parse(string s)
        {
            // The Parse overloads mirror the TryParse ones, either by dimension or by a given unit
            // id. A result from another dimension throws InvalidCastException through the explicit
            // cast.
            return (VoltageSlewRateValue)DimValue.Parse(s, Dimension.VoltageSlewRate);
        }
    
        public static VoltageSlewRateValue Parse(string s, VoltageSlewRateUnit unit)
        {
            return (VoltageSlewRateValue)DimValue.Parse(s, (DimUnitId)unit);
        }
    
        public static VoltageSlewRateValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageSlewRateValue)DimValue.Parse(s, Dimension.VoltageSlewRate, provider, preferences);
        }
    
        public static VoltageSlewRateValue Parse(string s, VoltageSlewRateUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageSlewRateValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }
    
        #endregion Static methods
    
        public VoltageSlewRateValue(double value, VoltageSlewRateUnit unit)
        {
            Value = value;
            Unit = unit;
        }
    
        public VoltageSlewRateValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses by dimension and stores the parsed number and unit as they are.
            var dv = DimValue.Parse(s, Dimension.VoltageSlewRate, provider, preferences);
            Value = dv.Value;
            Unit = (VoltageSlewRateUnit)dv.DimUnitId.UnitId;
        }
    
        // NOTE: WPF cannot bind to a non auto property (GetSet, readonly) e.g. Unit, DimUnit, DimUnitId in this case!
    
        /// <summary>
        /// The value of the quantity.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// A plain settable auto-property, so callers can relabel the unit without changing the
        /// number.
        /// </summary>
        public VoltageSlewRateUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// The unit description is looked up in DimUnitRepository.Units under the current unit's
        /// id.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
            /// <summary>
            /// A shared zero, 0 in VoltPerSecond.
            /// </summary>
            public static readonly VoltageSlewRateValue Zero = new VoltageSlewRateValue(0.0, VoltageSlewRateUnit.VoltPerSecond);
    
        public VoltageSlewRateValue Abs()
        {
            return new VoltageSlewRateValue(Math.Abs(Value), Unit);
        }
    
        #region ConvertTo
    
        public VoltageSlewRateValue ToStandardUnit()
        {
            // When the current unit is flagged as standard, the value is returned unchanged.
            // Otherwise it is converted to VoltPerSecond.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
    
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)VoltageSlewRateUnit.VoltPerSecond);
        }
    
        public VoltageSlewRateValue ConvertTo(VoltageSlewRateUnit unit)
        {
            // Converts through DimUnitConverter, and the cast checks that the result is still a
            // voltage slew rate.
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }
    
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The choice of unit is left to DimUnitConverter.AutoSelectUnit for the preferred
            // system, and a DimValue is returned instead of this type.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }
    
        #endregion ConvertTo

        #region IComparable

        public int CompareTo(object other)
        {
            // Any argument that is not an IDimValue, null included, compares as equal (0) and does
            // not throw.
            if (!(other is IDimValue))
                return 0;
            var dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv)
                return -1;
            if ((DimValue)this > dv)
                return 1;
            return 0;
        }

        #endregion IComparable

        #region Equals, GetHashCode

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through the same DimValue conversion, so two values
            // in different units match only as DimValue's rules decide.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #endregion Equals, GetHashCode
    
        #region IFormattable

        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
    
        #endregion IFormattable
    
        #region IConvertible
    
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
    
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
    
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Returns the value boxed, unit unchanged.
            if (conversionType == typeof(VoltageSlewRateValue))
                return this;
    
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // The target type must be registered in DimUnitRepository.UnitsByType under a
            // voltage-slew-rate unit. The value is converted to that unit, and the type is built
            // through a constructor that takes the converted double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.VoltageSlewRate)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            throw new NotSupportedException();
        }

        #endregion IConvertible

    #region Serialization: DataContract, DataMember

    /// <summary>
    /// Serializable property that handles the storage of the short text format of the value.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The DataContract member named "Value" holds the invariant text form, which keeps the
        // current unit.
        get { return this.ToInvariantAsIsString(); }
        set
        {
            // Parsing uses the invariant culture with null preferences and rejects other
            // dimensions. Both the unit and the number are restored as parsed, with no conversion.
            var dv = DimValue.Parse(value, Dimension.VoltageSlewRate, CultureInfo.InvariantCulture, null);
            this.Unit = (VoltageSlewRateUnit)dv.DimUnitId.UnitId;
            this.Value = dv.Value;
        }
    }

    #endregion Serialization: DataContract, DataMember    
}

}
