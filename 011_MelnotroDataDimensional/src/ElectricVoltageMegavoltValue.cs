/*
 * Wraps a double that always means megavolts, so the unit comes from the type and is never stored.
 * Nearly every operation goes through DimValue: the implicit conversion pairs Value with the
 * Megavolt unit id, DimValue's operators, parser, formatter and equality do the work, and the
 * explicit cast back checks that the dimension is electric voltage and converts the result to
 * megavolts. Arithmetic with plain doubles, negation and Abs act on Value directly. The
 * IConvertible members, the attached TypeConverter and a string data member let the same value
 * pass through generic conversion and serialization.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Typed DimValue as ElectricVoltageMegavoltValue
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(ElectricVoltageMegavoltValueTypeConverter))]
    public struct ElectricVoltageMegavoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region conversion operators

        /// <summary>
        /// Every comparison, addition, subtraction, formatting and equality member below relies on
        /// this conversion, which pairs the raw number with the Megavolt unit id.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageMegavoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator ElectricVoltageMegavoltValue(DimValue value)
        {
            // Any DimValue whose unit belongs to another dimension is rejected; a voltage in any
            // unit passes and is converted, so 5000 V arrives as 0.005 MV.
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            }
            return new ElectricVoltageMegavoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Megavolt).Value);
        }

        public static implicit operator ElectricVoltageValue(ElectricVoltageMegavoltValue value)
        {
            // No conversion is needed here: the general voltage value gets the same number
            // together with the Megavolt unit.
            return new ElectricVoltageValue(value.Value, value.Unit);
        }
        public static implicit operator ElectricVoltageMegavoltValue(ElectricVoltageValue value)
        {
            // The general value may hold any voltage unit, so it is converted to megavolts first
            // and only the converted number is kept.
            return new ElectricVoltageMegavoltValue(value.ConvertTo(ElectricVoltageUnit.Megavolt).Value);
        }
        public static implicit operator double(ElectricVoltageMegavoltValue value)
        {
            // The bare number comes out in megavolts with no unit attached: 2 MV becomes 2.0, not
            // 2000000.0.
            return value.Value;
        }
        public static implicit operator ElectricVoltageMegavoltValue(double value)
        {
            // A bare double is read as megavolts, so assigning 2.5 gives 2.5 MV.
            return new ElectricVoltageMegavoltValue(value);
        }

        #endregion

        #region comparison operators

        /// <summary>
        /// Both sides become DimValues in megavolts and DimValue's operator decides; the five
        /// operators that follow work the same way.
        /// </summary>
        public static bool operator ==(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }
        public static bool operator !=(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }
        public static bool operator <(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }
        public static bool operator <=(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }
        public static bool operator >(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }
        public static bool operator >=(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        #endregion

        #region additive operators

        public static ElectricVoltageMegavoltValue operator -(ElectricVoltageMegavoltValue dv)
        {
            // Negation flips the sign of the stored number with no DimValue round trip.
            return new ElectricVoltageMegavoltValue(-dv.Value);
        }
        public static ElectricVoltageMegavoltValue operator +(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            // The sum is computed as a DimValue and cast back, which repeats the dimension check
            // and converts the result to megavolts.
            return (ElectricVoltageMegavoltValue)(((DimValue)left) + ((DimValue)right));
        }
        public static ElectricVoltageMegavoltValue operator -(ElectricVoltageMegavoltValue left, ElectricVoltageMegavoltValue right)
        {
            return (ElectricVoltageMegavoltValue)(((DimValue)left) - ((DimValue)right));
        }

        #endregion

        #region multiplication operators

        public static ElectricVoltageMegavoltValue operator *(ElectricVoltageMegavoltValue left, double right)
        {
            // Scaling by a plain number multiplies Value alone and keeps the unit, so 3 MV * 2 is
            // 6 MV; ordinary double rules apply, including infinity and NaN.
            return new ElectricVoltageMegavoltValue(left.Value * right);
        }
        public static ElectricVoltageMegavoltValue operator *(double left, ElectricVoltageMegavoltValue right)
        {
            return new ElectricVoltageMegavoltValue(left * right.Value);
        }
        public static DimValue operator *(ElectricVoltageMegavoltValue left, DimValue right)
        {
            // Multiplying by a general DimValue can change the dimension, so the result stays a
            // DimValue instead of a voltage.
            return ((DimValue)left) * right;
        }

        #endregion

        #region division operators

        public static ElectricVoltageMegavoltValue operator /(ElectricVoltageMegavoltValue left, double right)
        {
            // Unlike multiplication, the quotient is wrapped in a DimValue and cast back through
            // the dimension check and megavolt conversion; 3 MV / 2 yields 1.5 MV, and dividing by
            // 0 follows double rules.
            return ((ElectricVoltageMegavoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }
        public static DimValue operator /(double left, ElectricVoltageMegavoltValue right)
        {
            // The number becomes a dimensionless quantity divided by the voltage, so the result is
            // left as a general DimValue rather than a voltage.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        }
        public static DimValue operator /(ElectricVoltageMegavoltValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        #endregion

        public static bool TryParse(string s, out ElectricVoltageMegavoltValue dv)
        {
            DimValue temp;
            // Megavolt is the default unit for the text; on success the explicit cast converts
            // whichever voltage unit was parsed into megavolts.
            var res = DimValue.TryParse(s, ElectricVoltageMegavoltUnit.Instance.Id, out temp);
            if (res)
            {
                dv = (ElectricVoltageMegavoltValue)temp;
                return true;
            }
            // On failure the out value is the default struct, whose Value is 0 megavolts.
            dv = default(ElectricVoltageMegavoltValue);
            return false;
        }
        
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageMegavoltValue dv)
        {
            DimValue temp;
            // Culture and preferences are handed to DimValue.TryParse here; this overload takes
            // the unit id after them, whereas Parse takes it before.
            var res = DimValue.TryParse(s, provider, preferences, ElectricVoltageMegavoltUnit.Instance.Id, out temp);
            if (res)
            {
                dv = (ElectricVoltageMegavoltValue)temp;
                return true;
            }
            dv = default(ElectricVoltageMegavoltValue);
            return false;
        }

        public static ElectricVoltageMegavoltValue Parse(string s)
        {
            // Exceptions from DimValue.Parse pass through, and the explicit cast rejects a parsed
            // value of another dimension with InvalidCastException.
            return ((ElectricVoltageMegavoltValue)DimValue.Parse(s, ElectricVoltageMegavoltUnit.Instance.Id));
        }

        public static ElectricVoltageMegavoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((ElectricVoltageMegavoltValue)DimValue.Parse(s, ElectricVoltageMegavoltUnit.Instance.Id, provider, preferences));
        }

        /// <summary>
        /// The chained this() call assigns every field first, which a struct constructor needs
        /// before it may call the Value setter.
        /// </summary>
        public ElectricVoltageMegavoltValue(double value)
            : this()
        {
            this.Value = value;
        }

        public ElectricVoltageMegavoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // The text is parsed with megavolts as the fallback unit and then converted, so a
            // value written in another voltage unit is stored as its megavolt equivalent; both
            // optional arguments default to null and are passed on.
            DimValue temp = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Megavolt, provider, preferences);
            this.Value = temp.ConvertTo((DimUnitId) ElectricVoltageUnit.Megavolt).Value;
        }

        public static readonly ElectricVoltageMegavoltValue Zero = new ElectricVoltageMegavoltValue(0);

        /// <summary>Numeric value being held.</summary>
        public double Value { get; set; }
        /// <summary>The unit associated with the Value.</summary>
        public ElectricVoltageUnit Unit => ElectricVoltageUnit.Megavolt;
        /// <summary>
        /// Because the unit is fixed by the type, only Value is stored and both interface members
        /// derive from the constant Megavolt.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// The unit object is looked up in the repository on each access rather than kept in the
        /// struct.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// The unit stays megavolts: -4 MV gives 4 MV.
        /// </summary>
        public ElectricVoltageMegavoltValue Abs() => new ElectricVoltageMegavoltValue(Math.Abs(Value));

        public ElectricVoltageValue ToStandardUnit()
        {
            // If the repository marks megavolt as standard the value is returned unchanged through
            // the implicit conversion; otherwise it is converted to volts.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            // Convert returns an IDimValue, and the cast turns it into the general voltage type.
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked; Value plays no part in the answer.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is pinned by the type, so the preferred system is ignored and the same
            // value comes back boxed.
            return this;
        }

        public int CompareTo(Object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal (0) instead of
            // throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            var otherDv = new DimValue((IDimValue)other);
            // this converts implicitly to DimValue, so both checks use DimValue's operators
            // against the other value wrapped as a DimValue.
            if (this < otherDv)
            {
                return -1;
            }
            if (this > otherDv)
            {
                return 1;
            }
            return 0;
        }

        public override bool Equals(Object obj)
        {
            // Equality and the hash code both come from the same DimValue form, keeping them
            // paired.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Each formatting overload converts to DimValue and forwards its arguments, adding a
            // trailing true argument.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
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
            // The data contract below writes this text; unlike the formatting overloads it passes
            // no extra flag.
            return ((DimValue)this).ToInvariantAsIsString();
        }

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
            // Forwards to the public ToString overload with preferences left null.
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
            // Returns the raw megavolt number; the provider is not used.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Requests are checked in order: the general voltage type, double, DimValue, then
            // IDimValue, which also receives a DimValue rather than this struct.
            if (conversionType == (typeof(ElectricVoltageValue)))
            {
                return (ElectricVoltageValue)this;
            }
            if (conversionType == (typeof(double)))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == (typeof(DimValue)))
            {
                return (DimValue)this;
            }
            if (conversionType == (typeof(IDimValue)))
            {
                return (DimValue)this;
            }
            // Any other type registered in the repository for electric voltage is built through
            // Activator with the converted number, so asking for ElectricVoltageVoltValue from 2
            // MV passes 2000000.0 to its double constructor; Activator throws
            // MissingMethodException if the type has no constructor taking a double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var info) && info.Dimension == Dimension.ElectricVoltage)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, info.Id).Value);
            }
            // Unregistered types and types of other dimensions end here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract carries this private string under the name Value instead of the double
        /// property, so the unit travels with the number.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="Value")]
        string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Reading parses invariant-culture text restricted to electric voltage and
                // converts to megavolts, so text written in another voltage unit still loads with
                // its converted value.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricVoltageUnit.Megavolt).Value;
            }
        }
    }
} // namespace Melnotro.Data.Dimensional
