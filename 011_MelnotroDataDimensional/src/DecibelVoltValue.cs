/*
 * Holds a double together with the DecibelVoltUnit it is expressed in, so values keep whatever
 * unit they were built or parsed with. Comparisons, addition, subtraction, division, parsing and
 * most formatting widen to DimValue, let it do the work, and narrow the result through the
 * explicit conversion. That conversion checks the dimension but copies the unit instead of
 * rescaling. Negation and scaling by a double act on the number and keep the unit directly.
 * Serialization round-trips the number and its unit as invariant-culture text.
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
    [Serializable]
    [TypeConverter(typeof(DecibelVoltValueTypeConverter))]
    [DataContract(Namespace = @"http://melnotro.com/ns/Data/Dimensional")]
    public struct DecibelVoltValue: IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        
        /// <summary>
        /// Widens to DimValue with the stored unit's id; comparisons, arithmetic, equality, hashing
        /// and formatting all route through here.
        /// </summary>
        public static implicit operator DimValue(DecibelVoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        /// <summary>
        /// Narrowing casts the DimValue's UnitId to DecibelVoltUnit instead of converting, so a
        /// value in any DecibelVolt unit stays in that unit. A unit from another dimension throws
        /// InvalidCastException with the IncompatibleUnits message.
        /// </summary>
        public static explicit operator DecibelVoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DecibelVolt)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelVolt));
            return new DecibelVoltValue(value.Value, (DecibelVoltUnit)value.DimUnitId.UnitId);
        }
        
        #endregion

        #region Operators on dimensional objects

        /// <summary>
        /// Each side carries its own unit, so equality and ordering are handed to DimValue with
        /// both units rather than comparing the raw numbers, which may be in different units.
        /// </summary>
        public static bool operator ==(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the number and keeps its unit: the negation of 3 in unit U is -3 in U.
        /// </summary>
        public static DecibelVoltValue operator -(DecibelVoltValue dv)
        {
            return new DecibelVoltValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Sums and differences of mixed units are worked out by DimValue; the result keeps
        /// whatever unit DimValue returns, since the narrowing cast does not rescale.
        /// </summary>
        public static DecibelVoltValue operator +(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DecibelVoltValue)((DimValue)left + (DimValue)right);
        }
        public static DecibelVoltValue operator -(DecibelVoltValue left, DecibelVoltValue right)
        {
            return (DecibelVoltValue)((DimValue)left - (DimValue)right);
        }

        #endregion

        #region Special arithmetic operators on dimensional objects

        /// <summary>
        /// Scalar multiplication keeps the operand's unit: 2 times 5 in unit U gives 10 in U.
        /// </summary>
        public static DecibelVoltValue operator *(DecibelVoltValue left, double right)
        {
            return new DecibelVoltValue(left.Value * right, left.Unit);
        }
        public static DecibelVoltValue operator *(double left, DecibelVoltValue right)
        {
            return new DecibelVoltValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Products with other dimensional values can leave the DecibelVolt dimension, so they stay
        /// DimValue.
        /// </summary>
        public static DimValue operator *(DecibelVoltValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a double builds DimValue(9 / 3, U), that is DimValue(3, U), for 9 in U
        /// divided by 3, and the narrowing cast keeps U.
        /// </summary>
        public static DecibelVoltValue operator /(DecibelVoltValue left, double right)
        {
            return (DecibelVoltValue)new DimValue(left.Value / right, 
                                                  (DimUnitId)left.Unit);
        }
        /// <summary>
        /// The double is made dimensionless first, so the quotient's dimension comes from DimValue
        /// division and is returned without narrowing.
        /// </summary>
        public static DimValue operator /(double left, DecibelVoltValue right)
        {
            return (new DimValue(left, 
                                 DimensionlessGeneralUnit.Instance.Id) /
                    (DimValue)right);
        }

        public static DimValue operator /(DecibelVoltValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        
        #endregion

        #region Parsing
            
        /// <summary>
        /// The TryParse overloads pass either Dimension.DecibelVolt or an explicit unit's id to
        /// DimValue.TryParse. A success is narrowed through the explicit cast, which keeps the
        /// parsed unit, and a failure yields default. A successful parse in a unit of another
        /// dimension makes the cast throw InvalidCastException instead of returning false.
        /// </summary>
        public static bool TryParse(string s, out DecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, Dimension.DecibelVolt, out dimValue);
            if (parsed)
                dv = (DecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltValue);
            return parsed;
        }
        public static bool TryParse(string s, DecibelVoltUnit unit, out DecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
            if (parsed)
                dv = (DecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltValue);
            return parsed;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, provider, preferences, Dimension.DecibelVolt, 
                                           out dimValue);
            if (parsed)
                dv = (DecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltValue);
            return parsed;
        }
        /// <summary>
        /// Combines culture and preferences with an explicit unit; as in the other overloads,
        /// nothing is rescaled after parsing, so the result's unit is the one DimValue settled on.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, DecibelVoltUnit unit, out DecibelVoltValue dv)
        {
            DimValue dimValue;
            var parsed = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, 
                                           out dimValue);
            if (parsed)
                dv = (DecibelVoltValue)dimValue;
            else
                dv = default(DecibelVoltValue);
            return parsed;
        }

        public static DecibelVoltValue Parse(string s)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltValue)DimValue.Parse(s, Dimension.DecibelVolt);
#pragma warning restore CS8629 // Nullable value type may be null.
        }

        public static DecibelVoltValue Parse(string s, DecibelVoltUnit unit)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltValue)DimValue.Parse(s, (DimUnitId)unit);
#pragma warning restore CS8629 // Nullable value type may be null.
        }

        public static DecibelVoltValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltValue)DimValue.Parse(s, Dimension.DecibelVolt, provider, preferences);
#pragma warning restore CS8629 // Nullable value type may be null.
        }
        public static DecibelVoltValue Parse(string s, DecibelVoltUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
#pragma warning disable CS8629 // Nullable value type may be null.
            return (DecibelVoltValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
#pragma warning restore CS8629 // Nullable value type may be null.
        }
        
        #endregion

        /// <summary>
        /// Zero names DecibelVolt explicitly because this struct stores its unit instead of
        /// implying one.
        /// </summary>
        public static readonly DecibelVoltValue Zero = new DecibelVoltValue(0, DecibelVoltUnit.DecibelVolt);
        
        public DecibelVoltValue(double value, DecibelVoltUnit unit)
        {
            this.Value = value;
            this.Unit = unit;
        }
        
        /// <summary>
        /// The string constructor keeps the parsed unit rather than converting, matching the
        /// explicit cast from DimValue.
        /// </summary>
        public DecibelVoltValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var dv = DimValue.Parse(s, Dimension.DecibelVolt, provider, preferences);
            this.Value = dv.Value;
            this.Unit =(DecibelVoltUnit)dv.DimUnitId.UnitId;
        }

        public double Value { get; set; }
        
        /// <summary>
        /// Unit can be reassigned without touching Value, which relabels the number rather than
        /// converting it; ConvertTo is the rescaling path.
        /// </summary>
        public DecibelVoltUnit Unit { get; set; }
        DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
        /// <summary>
        /// Resolved from DimUnitRepository.Units by id on each access; ToStandardUnit reads
        /// IsStandard from this.
        /// </summary>
        IDimUnit IDimValue.DimUnit => (DimUnitRepository.Units[((IDimValue)this).DimUnitId]);

        public DecibelVoltValue Abs()
        {
            return new DecibelVoltValue(Math.Abs(this.Value), this.Unit);
        }

        /// <summary>
        /// Returns this unchanged when its unit is marked standard, otherwise converts to
        /// DecibelVolt.
        /// </summary>
        public DecibelVoltValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (DecibelVoltValue)DimUnitConverter.Convert(this,
                                                            (DimUnitId)DecibelVoltUnit.DecibelVolt);
        }
        /// <summary>
        /// Rescales through DimUnitConverter and narrows the result, whose unit is the target unit
        /// because the cast copies it.
        /// </summary>
        public DecibelVoltValue ConvertTo(DecibelVoltUnit unit)
        {
            return (DecibelVoltValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// The check starts from the stored unit, so the answer can differ between values of
        /// different units.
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
        /// Unit selection goes to DimUnitConverter.AutoSelectUnit with the preferred system and a
        /// null profile.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?));
        }

        /// <summary>
        /// Arguments that are not IDimValue, null included, compare as 0, the same as equal; others
        /// are wrapped in DimValue so values in different units are ordered by DimValue.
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
        /// The parameterless ToString and ToString(format, provider) call DimValue without a
        /// preventUnitConversion argument, while the other overloads pass false explicitly.
        /// </summary>
        public override String ToString()
        {
            return ((DimValue)this).ToString();
        }

        public String ToString(IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: false);
        }
        
        public String ToString(String format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: false);
        }
            
        public String ToString(String format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }
        
        public String ToString(String format, IFormatProvider provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: false);
        }
        
        public String ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        
        /// <summary>
        /// Serialized under the name Value as invariant as-is text, which carries the unit; the
        /// setter parses with the invariant culture for the DecibelVolt dimension and restores Unit
        /// and Value as read, with no rescaling.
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
                this.Unit = (DecibelVoltUnit)dv.DimUnitId.UnitId;
                this.Value = dv.Value;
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

        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A DecibelVoltValue request returns a boxed copy of this, and an IDimValue request gets a
        /// boxed DimValue. Other registered unit types of the DecibelVolt dimension are created by
        /// Activator from the value converted into their unit, which needs a matching one-argument
        /// constructor. Anything else throws.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(DecibelVoltValue))
                return this;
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
