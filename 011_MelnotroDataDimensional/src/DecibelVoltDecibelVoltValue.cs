/*
 * Wraps a single double that is always read as DecibelVoltUnit.DecibelVolt, so the unit is implied
 * rather than stored. Most operations widen the struct to DimValue through the implicit conversion
 * and let DimValue compare, add, subtract, divide, parse or format. Results come back through the
 * explicit conversion, which checks the dimension and rescales into DecibelVolt. Conversions to
 * and from DecibelVoltValue move between this fixed-unit form and the form that carries its own
 * unit. Serialization stores the value as invariant-culture text and reads it back through the
 * same parse-and-rescale path.
 */
#nullable enable

using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unit is a computed property, so Value is the only instance state; Zero and
    /// default(DecibelVoltDecibelVoltValue) both hold 0 in DecibelVolt.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DecibelVoltDecibelVoltValueTypeConverter))]
    [DataContract(Namespace = @"http://melnotro.com/ns/Data/Dimensional")]
    public struct DecibelVoltDecibelVoltValue: IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        
        /// <summary>
        /// Pairs Value with the fixed unit's id; comparisons, equality, hashing, CompareTo and
        /// every ToString overload below go through this widening.
        /// </summary>
        public static implicit operator DimValue(DecibelVoltDecibelVoltValue value)
        {
            return new DimValue(value.Value,
                                (DimUnitId)value.Unit);
        }
        /// <summary>
        /// Accepts a DimValue in any unit of the DecibelVolt dimension and rescales it to
        /// DecibelVolt, so the stored double is in the fixed unit. A unit from another dimension
        /// throws InvalidCastException with the IncompatibleUnits message rather than being
        /// reinterpreted.
        /// </summary>
        public static explicit operator DecibelVoltDecibelVoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DecibelVolt)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelVolt));
            return new DecibelVoltDecibelVoltValue(value.ConvertTo((DimUnitId)DecibelVoltUnit.DecibelVolt).Value);
        }
        
        /// <summary>
        /// Widening into DecibelVoltValue copies the number with the DecibelVolt unit, so no
        /// scaling happens.
        /// </summary>
        public static implicit operator DecibelVoltValue(DecibelVoltDecibelVoltValue value)
        {
            return new DecibelVoltValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Rescales a DecibelVoltValue held in any DecibelVolt unit into DecibelVolt before keeping
        /// the number; being implicit, this runs silently on assignment.
        /// </summary>
        public static implicit operator DecibelVoltDecibelVoltValue(DecibelVoltValue value)
        {
            return new DecibelVoltDecibelVoltValue(value.ConvertTo(DecibelVoltUnit.DecibelVolt).Value);
        }

        /// <summary>
        /// Both double conversions pass the raw number unchanged, treating a plain double as
        /// already in DecibelVolt: 6.0 becomes a value of 6 and converts back to 6.0.
        /// </summary>
        public static implicit operator double(DecibelVoltDecibelVoltValue value)
        {
            return value.Value;
        }
        public static implicit operator DecibelVoltDecibelVoltValue(double value)
        {
            return new DecibelVoltDecibelVoltValue(value);
        }
        
        #endregion

        #region Operators on dimensional objects

        /// <summary>
        /// Equality and ordering compare the widened DimValue forms, so these operators, Equals and
        /// CompareTo share one rule.
        /// </summary>
        public static bool operator ==(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the number directly because the unit cannot change: the negation of 4
        /// is -4.
        /// </summary>
        public static DecibelVoltDecibelVoltValue operator -(DecibelVoltDecibelVoltValue dv)
        {
            return new DecibelVoltDecibelVoltValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed on DimValue and narrowed through the explicit cast,
        /// which rescales whatever unit DimValue produced into DecibelVolt and throws if the result
        /// left the dimension.
        /// </summary>
        public static DecibelVoltDecibelVoltValue operator +(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DecibelVoltDecibelVoltValue)((DimValue)left + (DimValue)right);
        }
        public static DecibelVoltDecibelVoltValue operator -(DecibelVoltDecibelVoltValue left, DecibelVoltDecibelVoltValue right)
        {
            return (DecibelVoltDecibelVoltValue)((DimValue)left - (DimValue)right);
        }

        #endregion

        #region Special arithmetic operators on dimensional objects

        /// <summary>
        /// Scaling by a plain factor multiplies the number and keeps the unit: 2.5 times a value of
        /// 4 gives 10.
        /// </summary>
        public static DecibelVoltDecibelVoltValue operator *(DecibelVoltDecibelVoltValue left, double right)
        {
            return new DecibelVoltDecibelVoltValue(left.Value * right);
        }
        public static DecibelVoltDecibelVoltValue operator *(double left, DecibelVoltDecibelVoltValue right)
        {
            return new DecibelVoltDecibelVoltValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// DimValue instead of being narrowed.
        /// </summary>
        public static DimValue operator *(DecibelVoltDecibelVoltValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a double is routed through DimValue and the explicit cast: 6 divided by 2
        /// builds DimValue(3, DecibelVolt), which narrows back to a value of 3.
        /// </summary>
        public static DecibelVoltDecibelVoltValue operator /(DecibelVoltDecibelVoltValue left, double right)
        {
            return (DecibelVoltDecibelVoltValue)new DimValue(left.Value / right, 
                                                             (DimUnitId)left.Unit);
        }
        /// <summary>
        /// The double is made a dimensionless DimValue before dividing, and the quotient is
        /// returned as DimValue because its dimension is whatever DimValue division yields.
        /// </summary>
        public static DimValue operator /(double left, DecibelVoltDecibelVoltValue right)
        {
            return (new DimValue(left, 
                                 DimensionlessGeneralUnit.Instance.Id) /
                    (DimValue)right);
        }

        public static DimValue operator /(DecibelVoltDecibelVoltValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        
        #endregion

        #region Parsing
            
        /// <summary>
        /// Both TryParse overloads give DecibelVoltDecibelVoltUnit.Instance.Id as the unit
        /// argument, narrow a success through the explicit cast and set default on failure. If the
        /// parsed unit lies in another dimension, the cast throws InvalidCastException instead of
        /// returning false.
        /// </summary>
        public static bool TryParse(string s, out DecibelVoltDecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, DecibelVoltDecibelVoltUnit.Instance.Id, out dimValue);
            if (parsed)
                dv = (DecibelVoltDecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltDecibelVoltValue);
            return parsed;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DecibelVoltDecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, provider, preferences, DecibelVoltDecibelVoltUnit.Instance.Id, 
                                           out dimValue);
            if (parsed)
                dv = (DecibelVoltDecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltDecibelVoltValue);
            return parsed;
        }

        public static DecibelVoltDecibelVoltValue Parse(string s)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltDecibelVoltValue)DimValue.Parse(s, DecibelVoltDecibelVoltUnit.Instance.Id);
#pragma warning restore CS8629 // Nullable value type may be null.
        }

        public static DecibelVoltDecibelVoltValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltDecibelVoltValue)DimValue.Parse(s, DecibelVoltDecibelVoltUnit.Instance.Id, provider, preferences);
#pragma warning restore CS8629 // Nullable value type may be null.
        }
        
        #endregion

        public static readonly DecibelVoltDecibelVoltValue Zero = new DecibelVoltDecibelVoltValue(0);
        
        public DecibelVoltDecibelVoltValue(double value)
        {
            this.Value = value;
        }
        
        /// <summary>
        /// Unlike Parse, the string constructor asks DimValue.Parse for the DecibelVolt dimension
        /// and then rescales to DecibelVolt, so text in any unit of that dimension is accepted.
        /// </summary>
        public DecibelVoltDecibelVoltValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var dv = DimValue.Parse(s, Dimension.DecibelVolt, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId)DecibelVoltUnit.DecibelVolt).Value;
        }

        /// <summary>
        /// Value is settable; since the struct is copied on assignment, setting it changes only the
        /// copy it is called on.
        /// </summary>
        public double Value { get; set; }
        
        public DecibelVoltUnit Unit => DecibelVoltUnit.DecibelVolt;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
        /// <summary>
        /// Looks the unit up in DimUnitRepository.Units by id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => (DimUnitRepository.Units[((IDimValue)this).DimUnitId]);

        public DecibelVoltDecibelVoltValue Abs()
        {
            return new DecibelVoltDecibelVoltValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Returns the widened self when the DecibelVolt unit is marked standard, otherwise
        /// converts to DecibelVolt; either way the result is a DecibelVoltValue, not this struct.
        /// </summary>
        public DecibelVoltValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (DecibelVoltValue)DimUnitConverter.Convert(this,
                                                            (DimUnitId)DecibelVoltUnit.DecibelVolt);
        }
        /// <summary>
        /// Starts from DecibelVolt and returns a DecibelVoltValue in the requested unit, since this
        /// struct cannot hold any other unit.
        /// </summary>
        public DecibelVoltValue ConvertTo(DecibelVoltUnit unit)
        {
            return (DecibelVoltValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks DimUnitConverter whether DecibelVolt can reach the given unit id; nothing is
        /// converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }
        
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed, so automatic unit selection ignores preferredSystem and returns this
        /// value as is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, null included, returns 0, the same result as
        /// equal; IDimValue arguments are wrapped in DimValue and ordered with DimValue's
        /// operators.
        /// </summary>
        public int CompareTo(Object? other)
        {
            if (!(other is IDimValue))
                return 0;
            var otherDimValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDimValue)
                return -1;
            if ((DimValue)this > otherDimValue)
                return +1;
            return 0;
        }

        public override bool Equals(Object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        /// <summary>
        /// Every ToString overload passes preventUnitConversion: true to DimValue, keeping the text
        /// tied to the fixed unit.
        /// </summary>
        public override String ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }
        
        public String ToString(IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }
        
        public String ToString(String format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }
            
        public String ToString(String format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }
        
        public String ToString(String format, IFormatProvider provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }
        
        /// <summary>
        /// Produces the same invariant-culture text that SerValue writes for serialization.
        /// </summary>
        public String ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// The data contract stores the value as text under the name Value. The getter writes the
        /// invariant as-is string; the setter parses with the invariant culture for the DecibelVolt
        /// dimension and rescales to DecibelVolt, so text in another unit of that dimension still
        /// reads correctly.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get 
            {
                return ToInvariantAsIsString();
            }
            set 
            {
                DimValue dv = DimValue.Parse(value, Dimension.DecibelVolt, CultureInfo.InvariantCulture);
                this.Value = dv.ConvertTo((DimUnitId)DecibelVoltUnit.DecibelVolt).Value;
            }
        }
        
        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the number in DecibelVolt, matching the implicit double conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return this.Value;
        }

        /// <summary>
        /// Exact types are tried first, and an IDimValue request gets a boxed DimValue. Any other
        /// type registered in DimUnitRepository.UnitsByType with the DecibelVolt dimension is built
        /// by Activator from the value converted into that unit, which needs a constructor taking
        /// that single number. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(DecibelVoltValue))
                return (DecibelVoltValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? dimUnit) &&
                dimUnit.Dimension == Dimension.DecibelVolt)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }
            throw new NotSupportedException();
        }

        #endregion
    }
}
