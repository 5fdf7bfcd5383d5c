/*
 * Holds a pressure fixed to femtobar as a mutable double Value, while the unit comes from a
 * constant Unit property and is never stored. Most work is handed to DimValue: comparisons,
 * addition and subtraction, formatting, equality and hashing all run on that form. Results that
 * must come back are cast through the explicit DimValue operator, which checks for the pressure
 * dimension and rescales into femtobar. Parsing, the string constructor and data-contract reading
 * take the same route, so input in another pressure unit ends up as a femtobar number. Scaling by
 * a double and negation skip DimValue and work on Value directly.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureFemtobarValueTypeConverter))]
    public struct PressureFemtobarValue : IDimValue, System.IComparable, System.IFormattable, IConvertible
    {
        /// <summary>
        /// Wraps the raw number with the femtobar unit id and does no rescaling, so 3 fbar becomes
        /// a DimValue of 3 in femtobar.
        /// </summary>
        public static implicit operator DimValue(PressureFemtobarValue value)
        {
           return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Only pressures get through. Any other dimension throws InvalidCastException with the
        /// resource message, which names the unit and the expected dimension. Values that pass are
        /// rescaled into femtobar, so the stored number is always in femtobar.
        /// </summary>
        public static explicit operator PressureFemtobarValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));

            return new PressureFemtobarValue(value.ConvertTo((DimUnitId)PressureUnit.Femtobar).Value);
        }

        public static implicit operator PressureValue(PressureFemtobarValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit but still rescales: a PressureValue of 1 pbar becomes 1000
        /// here.
        /// </summary>
        public static implicit operator PressureFemtobarValue(PressureValue value)
        {
            return new PressureFemtobarValue(value.ConvertTo(PressureUnit.Femtobar).Value);
        }

        public static implicit operator double(PressureFemtobarValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is taken as femtobar with no check, so assigning 5.0 yields 5 fbar. The
        /// double conversion above drops the unit in the same way.
        /// </summary>
        public static implicit operator PressureFemtobarValue(double value)
        {
            return new PressureFemtobarValue(value);
        }

        /// <summary>
        /// All six comparisons go through DimValue, so equality and ordering follow its rules
        /// rather than a raw double compare.
        /// </summary>
        public static bool operator ==(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static PressureFemtobarValue operator -(PressureFemtobarValue dv)
        {
            return new PressureFemtobarValue(-dv.Value);
        }

        public static PressureFemtobarValue operator +(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            // The sum comes back as a DimValue and is cast back through the explicit operator,
            // which checks the dimension again and rescales into femtobar.
            return (PressureFemtobarValue)((DimValue)left + (DimValue)right);
        }

        public static PressureFemtobarValue operator -(PressureFemtobarValue left, PressureFemtobarValue right)
        {
            return (PressureFemtobarValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, so the product is formed on Value directly: 4
        /// fbar * 2.5 gives 10 fbar.
        /// </summary>
        public static PressureFemtobarValue operator *(PressureFemtobarValue left, double right)
        {
            return new PressureFemtobarValue(left.Value * right);
        }

        public static PressureFemtobarValue operator *(double left, PressureFemtobarValue right)
        {
            return new PressureFemtobarValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// DimValue and is not cast back.
        /// </summary>
        public static DimValue operator *(PressureFemtobarValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static PressureFemtobarValue operator /(PressureFemtobarValue left, double right)
        {
            // Unlike multiplication, this builds a DimValue and passes it through the explicit
            // cast. The quotient therefore gets the same dimension check and femtobar conversion
            // as other DimValue results: 10 fbar / 4 gives 2.5 fbar.
            return (PressureFemtobarValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, PressureFemtobarValue right)
        {
            // The number is first wrapped as a dimensionless DimValue, so the unit of the result
            // is whatever DimValue division gives for dimensionless over femtobar.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressureFemtobarValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// A bare number in s defaults to the femtobar unit. On failure dv is set to the default
        /// struct, whose Value is 0 and whose Unit is still femtobar.
        /// </summary>
        public static bool TryParse(string s, out PressureFemtobarValue dv)
        {
            DimValue value;
            bool  res = DimValue.TryParse(s, PressureFemtobarUnit.Instance.Id, out value);
            if (res)
            {
               dv = (PressureFemtobarValue)value;
               return res;
            }
            dv = new PressureFemtobarValue();
            return res;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureFemtobarValue dv)
        {
            DimValue value;
            bool res = DimValue.TryParse(s, provider, preferences, PressureFemtobarUnit.Instance.Id, out value);
            if (res)
            {
                dv = (PressureFemtobarValue)value;
                return res;
            }
            dv = new PressureFemtobarValue();
            return res;
        }

        public static PressureFemtobarValue Parse(string s)
        {
            // Any exception from DimValue.Parse propagates. A parsed value that is not a pressure
            // is rejected by the explicit cast with InvalidCastException.
            return (PressureFemtobarValue)DimValue.Parse(s, PressureFemtobarUnit.Instance.Id);
        }

        public static PressureFemtobarValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressureFemtobarValue)DimValue.Parse(s, PressureFemtobarUnit.Instance.Id, provider, preferences);
        }

        public PressureFemtobarValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// This parses with femtobar as default and then rescales, so "1 pbar" stores 1000.
        /// </summary>
        public PressureFemtobarValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)PressureUnit.Femtobar, provider, preferences);
            Value = value.ConvertTo((DimUnitId)PressureUnit.Femtobar).Value;
        }

        /// <summary>
        /// Equal to default(PressureFemtobarValue), because Value is the only stored state.
        /// </summary>
        public readonly static PressureFemtobarValue Zero = new PressureFemtobarValue(0);

        #region DataContract
        /// <summary>
        /// The contract stores the value as invariant text named "Value" rather than a bare number,
        /// so the unit travels with it. Reading parses pressure text with the invariant culture and
        /// rescales it to femtobar, so 1 pbar in the payload loads as 1000.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                DimValue dv = DimValue.Parse(value, Dimension.Pressure, System.Globalization.CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)PressureUnit.Femtobar).Value;
            }
        }
        #endregion

        /// <summary>
        /// Value is the only stored state. The setter makes the struct mutable, but changing it
        /// never changes the unit.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Unit is computed, not stored, so every instance, including a default one, reports
        /// femtobar.
        /// </summary>
        public PressureUnit Unit { get { return PressureUnit.Femtobar; } }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Looks up the unit object in the shared repository by the femtobar id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[ (DimUnitId)Unit ]; } }

        public PressureFemtobarValue Abs()
        {
            return new PressureFemtobarValue(Math.Abs(Value));
        }

        public PressureValue ToStandardUnit()
        {
            // If the repository marks femtobar as standard, the value is returned unconverted;
            // otherwise it is converted to pascal.
            return ((IDimValue)this).DimUnit.IsStandard ? (PressureValue)this : (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>
        /// Returns a general PressureValue, so the result can carry any pressure unit, unlike this
        /// fixed-unit type.
        /// </summary>
        public PressureValue ConvertTo(PressureUnit unit)
        {
            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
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
        /// The type fixes the unit, so the preferred system is ignored and the same value is
        /// returned.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal (0) instead of
            // throwing.
            if (!(other is IDimValue))
                return 0;

            DimValue otherThis = new DimValue((IDimValue)other);
            // Uses the DimValue < and > operators; when neither holds, the values count as equal.
            if ((DimValue)this < otherThis)
                return -1;
            if ((DimValue)this > otherThis)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and the hash code both use the DimValue form, as the == operator does. obj
            // is passed on unconverted.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload passes the same true flag as the last argument to DimValue.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // The data-contract getter uses this method, so SerValue's setter must be able to
            // parse its output back.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible members
        /// <summary>
        /// Only the string and double conversions and ToType are supported; every other primitive
        /// conversion throws NotSupportedException.
        /// </summary>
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
            return ToString(provider, null);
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
            // Returns the raw femtobar number without any unit conversion.
            return Value;
        }
        
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact-type checks run first. A request for IDimValue is answered with a DimValue,
            // not with this struct.
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
        
            IDimUnit unit;
            // Any other type that the repository maps to a pressure unit is built with Activator
            // from the value converted into that unit. This needs that type to have a constructor
            // taking one double, as this struct has.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Pressure)
                return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }
        #endregion
    }
}
