/*
 * Provides a rotational-speed quantity whose unit is always RevolutionPerMinute, so only the
 * number is stored and the unit is fixed by a getter. Arithmetic, comparison, equality, formatting
 * and parsing mostly convert the value to the general DimValue, let DimValue do the work, and cast
 * the result back. The explicit cast from DimValue is where values come back in: it checks the
 * dimension and rescales any rotational-speed unit to revolutions per minute. The TryParse and
 * Parse methods, the string constructor and the private DataContract property all go through
 * DimValue parsing followed by that rescale.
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
    /// A value with unit of RevolutionPerMinute.
    /// 
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(RotationalSpeedRevolutionPerMinuteValueTypeConverter))]
    public struct RotationalSpeedRevolutionPerMinuteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Packs the number with the fixed unit's id, so every DimValue-based operator below sees
        /// this value in revolutions per minute.
        /// </summary>
        public static implicit operator DimValue(RotationalSpeedRevolutionPerMinuteValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator RotationalSpeedRevolutionPerMinuteValue(DimValue value)
        {
            // A DimValue of another dimension throws InvalidCastException with a formatted
            // resource message. Any other rotational-speed unit is accepted and its number is
            // rescaled by ConvertTo before it is stored.
            if (value.DimUnit.Dimension != Dimension.RotationalSpeed)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.RotationalSpeed));
        
            return new RotationalSpeedRevolutionPerMinuteValue(value.ConvertTo((DimUnitId)RotationalSpeedUnit.RevolutionPerMinute).Value);
        }

        /// <summary>
        /// Builds a RotationalSpeedValue that carries this type's fixed unit, so no rescaling takes
        /// place.
        /// </summary>
        public static implicit operator RotationalSpeedValue(RotationalSpeedRevolutionPerMinuteValue value)
        {
            return new RotationalSpeedValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Going the other way, the general value is converted to revolutions per minute first,
        /// because this type can store only a number in that unit.
        /// </summary>
        public static implicit operator RotationalSpeedRevolutionPerMinuteValue(RotationalSpeedValue value)
        {
            return new RotationalSpeedRevolutionPerMinuteValue(value.ConvertTo(RotationalSpeedUnit.RevolutionPerMinute).Value);
        }

        /// <summary>
        /// Both implicit double conversions treat the bare number as revolutions per minute, with
        /// no unit check.
        /// </summary>
        public static implicit operator double(RotationalSpeedRevolutionPerMinuteValue value)
        {
            return value.Value;
        }

        public static implicit operator RotationalSpeedRevolutionPerMinuteValue(double value)
        {
            return new RotationalSpeedRevolutionPerMinuteValue(value);
        }

        /// <summary>
        /// Equality and ordering compare the two DimValue forms. Both sides have the same unit
        /// here, so the outcome is set by DimValue's own comparison rules.
        /// </summary>
        public static bool operator ==(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation and scaling by a double act on the stored number directly, with no DimValue
        /// round trip; for example, 120 rpm * 2 gives 240 rpm.
        /// </summary>
        public static RotationalSpeedRevolutionPerMinuteValue operator -(RotationalSpeedRevolutionPerMinuteValue dv)
        {
            return new RotationalSpeedRevolutionPerMinuteValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction go through DimValue and then through the explicit cast, so the
        /// result passes the dimension check and is rescaled to revolutions per minute.
        /// </summary>
        public static RotationalSpeedRevolutionPerMinuteValue operator +(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return (RotationalSpeedRevolutionPerMinuteValue)((DimValue)left + (DimValue)right);
        }

        public static RotationalSpeedRevolutionPerMinuteValue operator -(RotationalSpeedRevolutionPerMinuteValue left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return (RotationalSpeedRevolutionPerMinuteValue)((DimValue)left - (DimValue)right);
        }

        public static RotationalSpeedRevolutionPerMinuteValue operator *(RotationalSpeedRevolutionPerMinuteValue left, double right)
        {
            return new RotationalSpeedRevolutionPerMinuteValue(left.Value * right);
        }

        public static RotationalSpeedRevolutionPerMinuteValue operator *(double left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            return new RotationalSpeedRevolutionPerMinuteValue(left * right.Value);
        }

        public static DimValue operator *(RotationalSpeedRevolutionPerMinuteValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static RotationalSpeedRevolutionPerMinuteValue operator /(RotationalSpeedRevolutionPerMinuteValue left, double right)
        {
            // Division by a double wraps the quotient in a DimValue and sends it through the
            // checked cast; for example, 120 rpm / 4 gives DimValue(30, rpm), which becomes 30
            // rpm.
            return (RotationalSpeedRevolutionPerMinuteValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, RotationalSpeedRevolutionPerMinuteValue right)
        {
            // The double becomes a dimensionless DimValue before the division, so the unit of the
            // result is whatever DimValue division produces, and a DimValue is returned instead of
            // this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(RotationalSpeedRevolutionPerMinuteValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion Operators

        #region Static methods

        public static bool TryParse(string s, out RotationalSpeedRevolutionPerMinuteValue dv)
        {
            DimValue dimValue;
            // Passes the RevolutionPerMinute unit id to DimValue.TryParse. On success the explicit
            // cast rescales the result to revolutions per minute; on failure dv is left as the
            // default struct, with Value 0.
            bool result = DimValue.TryParse(s, RotationalSpeedRevolutionPerMinuteUnit.Instance.Id, out dimValue);
            if (result)
                dv = (RotationalSpeedRevolutionPerMinuteValue)dimValue;
            else
                dv = new RotationalSpeedRevolutionPerMinuteValue();
            return result;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RotationalSpeedRevolutionPerMinuteValue dv)
        {
            DimValue dimValue;
            bool result = DimValue.TryParse(s, provider, preferences, RotationalSpeedRevolutionPerMinuteUnit.Instance.Id, out dimValue);
            if (result)
                dv = (RotationalSpeedRevolutionPerMinuteValue)dimValue;
            else
                dv = new RotationalSpeedRevolutionPerMinuteValue();

            return result;
        }

        public static RotationalSpeedRevolutionPerMinuteValue Parse(string s)
        {
            // Both Parse overloads hand the RevolutionPerMinute unit id to DimValue.Parse, and the
            // cast then rejects other dimensions and rescales to revolutions per minute. A null
            // provider or preferences argument is passed through unchanged.
            return (RotationalSpeedRevolutionPerMinuteValue)DimValue.Parse(s, RotationalSpeedRevolutionPerMinuteUnit.Instance.Id);
        }

        public static RotationalSpeedRevolutionPerMinuteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (RotationalSpeedRevolutionPerMinuteValue)DimValue.Parse(s, RotationalSpeedRevolutionPerMinuteUnit.Instance.Id, provider, preferences);
        }

        #endregion Static methods

        public RotationalSpeedRevolutionPerMinuteValue(double value)
        {
            Value = value;
        }

        public RotationalSpeedRevolutionPerMinuteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Unlike Parse, this constructor parses by dimension and not by unit id, then converts
            // whatever rotational-speed unit was read to revolutions per minute.
            var dv = DimValue.Parse(s, Dimension.RotationalSpeed, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)RotationalSpeedUnit.RevolutionPerMinute).Value;
        }

        // NOTE: WPF cannot bind to a non auto property (GetSet, readonly) e.g. Unit, DimUnit, DimUnitId in this case!

        /// <summary>
        /// The value of the quantity.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Has no backing field: every instance reports RevolutionPerMinute, including the default
        /// struct.
        /// </summary>
        public RotationalSpeedUnit Unit { get { return RotationalSpeedUnit.RevolutionPerMinute; } }

        /// <summary>
        /// The explicit IDimValue members derive the unit id and the unit description from the
        /// fixed unit, the latter by a lookup in DimUnitRepository.Units.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
        public RotationalSpeedRevolutionPerMinuteValue Abs()
        {
            return new RotationalSpeedRevolutionPerMinuteValue(Math.Abs(Value));
        }

        #region ConvertTo

        public RotationalSpeedValue ToStandardUnit()
        {
            // When the repository flags this fixed unit as standard, the value is returned as a
            // RotationalSpeedValue without going through the converter.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (RotationalSpeedValue)this;

            return (RotationalSpeedValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)RotationalSpeedUnit.RevolutionPerMinute);
        }

        public RotationalSpeedValue ConvertTo(RotationalSpeedUnit unit)
        {
            return (RotationalSpeedValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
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
        /// Returns the value as it is, because this type cannot hold any unit other than
        /// revolutions per minute.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion ConvertTo

        #region IComparable

        public int CompareTo(object other)
        {
            // Any argument that is not an IDimValue, null included, compares as equal (0) and does
            // not throw.
            if (!(other is IDimValue))
                return 0;
            // Other IDimValue values are wrapped in a DimValue so that DimValue's operators do the
            // ordering.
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
            // Equals and GetHashCode both go through the same DimValue conversion, so equality and
            // hashing follow DimValue's rules.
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
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// A shared zero, 0 revolutions per minute.
        /// </summary>
        public static readonly RotationalSpeedRevolutionPerMinuteValue Zero = new RotationalSpeedRevolutionPerMinuteValue(0.0);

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
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(RotationalSpeedValue))
                return (RotationalSpeedValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // Any other target type must be registered in DimUnitRepository.UnitsByType under a
            // rotational-speed unit. The value is converted to that unit, and the type is built
            // through a constructor that takes the converted double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.RotationalSpeed)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Every other target type ends here.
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
            // Under the DataContract member name "Value", the value is stored as a
            // culture-invariant text form that includes the unit.
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Reading it back uses the invariant culture with null preferences and rejects
                // other dimensions. The setter then rescales to revolutions per minute, because
                // only the number is kept.
                var dv = DimValue.Parse(value, Dimension.RotationalSpeed, CultureInfo.InvariantCulture, null);
                this.Value = dv.ConvertTo((DimUnitId)RotationalSpeedUnit.RevolutionPerMinute).Value;
            }
        }

        #endregion Serialization: DataContract, DataMember    
    }


}
