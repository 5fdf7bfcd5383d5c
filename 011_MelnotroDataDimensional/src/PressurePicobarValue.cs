/*
 * Holds a pressure fixed to picobar as a mutable double Value, while the unit comes from a
 * constant Unit property and is never stored. Most behaviour is handed to DimValue: comparisons,
 * addition and subtraction, formatting, equality and hashing all run on that form. Results that
 * must come back pass through the explicit DimValue cast, which checks for the pressure dimension
 * and rescales into picobar. Parsing, the string constructor and data-contract reading take the
 * same route, so text in another pressure unit is stored as a picobar number. Scaling by a double
 * and negation act on Value directly.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressurePicobarValueTypeConverter))]
    public struct PressurePicobarValue : IDimValue, System.IComparable, System.IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs the raw number with the picobar unit id without rescaling, so 3 pbar becomes a
        /// DimValue of 3 in picobar.
        /// </summary>
        public static implicit operator DimValue(PressurePicobarValue value)
        {
           return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any dimension other than pressure throws InvalidCastException with the resource message.
        /// Pressures are rescaled into picobar, so the stored number is always in picobar.
        /// </summary>
        public static explicit operator PressurePicobarValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));

            return new PressurePicobarValue(value.ConvertTo((DimUnitId)PressureUnit.Picobar).Value);
        }

        public static implicit operator PressureValue(PressurePicobarValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit but still rescales: a PressureValue of 1 fbar becomes 0.001
        /// here.
        /// </summary>
        public static implicit operator PressurePicobarValue(PressureValue value)
        {
            return new PressurePicobarValue(value.ConvertTo(PressureUnit.Picobar).Value);
        }

        public static implicit operator double(PressurePicobarValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is read as picobar without any check, so assigning 5.0 yields 5 pbar. The
        /// double conversion above likewise drops the unit.
        /// </summary>
        public static implicit operator PressurePicobarValue(double value)
        {
            return new PressurePicobarValue(value);
        }

        /// <summary>
        /// The comparison operators all delegate to DimValue, so equality and ordering follow its
        /// rules rather than a raw double compare.
        /// </summary>
        public static bool operator ==(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static PressurePicobarValue operator -(PressurePicobarValue dv)
        {
            return new PressurePicobarValue(-dv.Value);
        }

        public static PressurePicobarValue operator +(PressurePicobarValue left, PressurePicobarValue right)
        {
            // Sums and differences are computed as DimValue and cast back, which checks the
            // dimension again and rescales into picobar.
            return (PressurePicobarValue)((DimValue)left + (DimValue)right);
        }

        public static PressurePicobarValue operator -(PressurePicobarValue left, PressurePicobarValue right)
        {
            return (PressurePicobarValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// A plain factor keeps the unit, so only Value is scaled: 4 pbar * 2.5 gives 10 pbar.
        /// </summary>
        public static PressurePicobarValue operator *(PressurePicobarValue left, double right)
        {
            return new PressurePicobarValue(left.Value * right);
        }

        public static PressurePicobarValue operator *(double left, PressurePicobarValue right)
        {
            return new PressurePicobarValue(left * right.Value);
        }

        /// <summary>
        /// A dimensional factor can change the dimension, so the product stays a DimValue.
        /// </summary>
        public static DimValue operator *(PressurePicobarValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static PressurePicobarValue operator /(PressurePicobarValue left, double right)
        {
            // Division by a double goes through the explicit DimValue cast, not straight to the
            // constructor, so the quotient gets the same dimension check and picobar conversion:
            // 10 pbar / 4 gives 2.5 pbar.
            return (PressurePicobarValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, PressurePicobarValue right)
        {
            // The number is wrapped as a dimensionless DimValue first, so the unit of the result
            // comes from DimValue division of dimensionless by picobar.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressurePicobarValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text without a unit defaults to picobar. On failure dv is the default struct, with Value
        /// 0 and Unit still picobar.
        /// </summary>
        public static bool TryParse(string s, out PressurePicobarValue dv)
        {
            DimValue value;
            bool  res = DimValue.TryParse(s, PressurePicobarUnit.Instance.Id, out value);
            if (res)
            {
               dv = (PressurePicobarValue)value;
               return res;
            }
            dv = new PressurePicobarValue();
            return res;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressurePicobarValue dv)
        {
            DimValue value;
            bool res = DimValue.TryParse(s, provider, preferences, PressurePicobarUnit.Instance.Id, out value);
            if (res)
            {
                dv = (PressurePicobarValue)value;
                return res;
            }
            dv = new PressurePicobarValue();
            return res;
        }

        public static PressurePicobarValue Parse(string s)
        {
            // Exceptions from DimValue.Parse are not caught. A non-pressure result throws
            // InvalidCastException in the explicit cast.
            return (PressurePicobarValue)DimValue.Parse(s, PressurePicobarUnit.Instance.Id);
        }

        public static PressurePicobarValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressurePicobarValue)DimValue.Parse(s, PressurePicobarUnit.Instance.Id, provider, preferences);
        }

        public PressurePicobarValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// This parses with picobar as the default unit. Then it rescales, so "1 fbar" stores
        /// 0.001.
        /// </summary>
        public PressurePicobarValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)PressureUnit.Picobar, provider, preferences);
            Value = value.ConvertTo((DimUnitId)PressureUnit.Picobar).Value;
        }

        /// <summary>
        /// Equal to default(PressurePicobarValue), since Value is the only stored state.
        /// </summary>
        public readonly static PressurePicobarValue Zero = new PressurePicobarValue(0);

        #region DataContract
        /// <summary>
        /// Serializes as invariant text named "Value" so the unit is kept. On read the text is
        /// parsed as a pressure with the invariant culture and rescaled to picobar, so 1 fbar in
        /// the payload loads as 0.001.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                DimValue dv = DimValue.Parse(value, Dimension.Pressure, System.Globalization.CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)PressureUnit.Picobar).Value;
            }
        }
        #endregion

        /// <summary>
        /// Value is the only stored state. Its setter makes the struct mutable, while the unit
        /// stays fixed.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Unit is computed rather than stored, so every instance, including a default one, reports
        /// picobar.
        /// </summary>
        public PressureUnit Unit { get { return PressureUnit.Picobar; } }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Looks up the unit object in the shared repository by the picobar id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[ (DimUnitId)Unit ]; } }

        public PressurePicobarValue Abs()
        {
            return new PressurePicobarValue(Math.Abs(Value));
        }

        public PressureValue ToStandardUnit()
        {
            // Returns the value as it is when the repository marks picobar as standard; otherwise
            // it is converted to pascal.
            return ((IDimValue)this).DimUnit.IsStandard ? (PressureValue)this : (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>
        /// The result is a general PressureValue and can carry any pressure unit.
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
        /// The type fixes the unit, so the preferred system has no effect and this value is
        /// returned.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            // A non-IDimValue argument, null included, yields 0, as if equal, rather than an
            // exception.
            if (!(other is IDimValue))
                return 0;

            DimValue otherThis = new DimValue((IDimValue)other);
            // Orders by the DimValue < and > operators; when neither holds, the result is 0.
            if ((DimValue)this < otherThis)
                return -1;
            if ((DimValue)this > otherThis)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and hashing both use the DimValue form, matching the == operator. obj is
            // handed on unconverted.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // All ToString overloads pass the same true flag as the last argument to DimValue.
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
            // Supplies the data-contract text, so SerValue's setter must be able to parse this
            // output back.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible members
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
            // Returns the picobar number as it is, with no conversion.
            return Value;
        }
        
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact types are checked first. A request for IDimValue gets a DimValue, not this
            // struct.
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
        
            IDimUnit unit;
            // Other types that the repository maps to a pressure unit are built by Activator from
            // the value converted into that unit. Such a type needs a constructor taking one
            // double, as this struct has.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Pressure)
                return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }
        #endregion
    }
}
