/*
 * Holds a voltage as a plain double measured in volts, with the unit supplied by the type rather
 * than stored. Operators, parsing, formatting, equality and hashing convert the value to a
 * DimValue tagged with the Volt unit and let DimValue do the work; results come back through an
 * explicit cast that refuses other dimensions and converts to volts. Scaling by a double, negation
 * and Abs change Value directly. IConvertible, the attached TypeConverter and a string-valued data
 * member expose the value to generic conversion and to serialization.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Typed DimValue as ElectricVoltageVoltValue
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(ElectricVoltageVoltValueTypeConverter))]
    public struct ElectricVoltageVoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region conversion operators

        /// <summary>
        /// This pairing of Value with the Volt unit id is the bridge used by comparisons, additive
        /// operators, formatting, equality and hashing.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageVoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator ElectricVoltageVoltValue(DimValue value)
        {
            // Only the dimension is checked, not the unit, so a DimValue of 0.002 MV is accepted
            // and converted to 2000 V.
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            }
            return new ElectricVoltageVoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Volt).Value);
        }

        public static implicit operator ElectricVoltageValue(ElectricVoltageVoltValue value)
        {
            // The number is copied as is and tagged with the Volt unit.
            return new ElectricVoltageValue(value.Value, value.Unit);
        }
        public static implicit operator ElectricVoltageVoltValue(ElectricVoltageValue value)
        {
            // The general value is converted to volts before the number is taken, so 0.001 MV
            // becomes 1000 V.
            return new ElectricVoltageVoltValue(value.ConvertTo(ElectricVoltageUnit.Volt).Value);
        }
        public static implicit operator double(ElectricVoltageVoltValue value)
        {
            // The resulting double is a count of volts with the unit dropped.
            return value.Value;
        }
        public static implicit operator ElectricVoltageVoltValue(double value)
        {
            // A bare double is taken as volts: assigning 12 gives 12 V.
            return new ElectricVoltageVoltValue(value);
        }

        #endregion

        #region comparison operators

        /// <summary>
        /// Both operands become DimValues in volts and the DimValue operator gives the answer; the
        /// remaining comparison operators follow the same pattern.
        /// </summary>
        public static bool operator ==(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }
        public static bool operator !=(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }
        public static bool operator <(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }
        public static bool operator <=(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }
        public static bool operator >(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }
        public static bool operator >=(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        #endregion

        #region additive operators

        public static ElectricVoltageVoltValue operator -(ElectricVoltageVoltValue dv)
        {
            // Only the sign of Value changes; the unit stays volts.
            return new ElectricVoltageVoltValue(-dv.Value);
        }
        public static ElectricVoltageVoltValue operator +(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            // The DimValue sum is cast back, which checks the dimension and converts to volts
            // before storing.
            return (ElectricVoltageVoltValue)(((DimValue)left) + ((DimValue)right));
        }
        public static ElectricVoltageVoltValue operator -(ElectricVoltageVoltValue left, ElectricVoltageVoltValue right)
        {
            return (ElectricVoltageVoltValue)(((DimValue)left) - ((DimValue)right));
        }

        #endregion

        #region multiplication operators

        public static ElectricVoltageVoltValue operator *(ElectricVoltageVoltValue left, double right)
        {
            // Only Value is multiplied, so 5 V * 3 is 15 V; NaN and infinity follow normal double
            // arithmetic.
            return new ElectricVoltageVoltValue(left.Value * right);
        }
        public static ElectricVoltageVoltValue operator *(double left, ElectricVoltageVoltValue right)
        {
            return new ElectricVoltageVoltValue(left * right.Value);
        }
        public static DimValue operator *(ElectricVoltageVoltValue left, DimValue right)
        {
            // A general DimValue operand may carry any dimension, so the product is not narrowed
            // back to a voltage.
            return ((DimValue)left) * right;
        }

        #endregion

        #region division operators

        public static ElectricVoltageVoltValue operator /(ElectricVoltageVoltValue left, double right)
        {
            // The quotient goes through a DimValue and the explicit cast, so it passes the
            // dimension check and ends in volts; 9 V / 2 is 4.5 V, and division by 0 follows
            // double rules.
            return ((ElectricVoltageVoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }
        public static DimValue operator /(double left, ElectricVoltageVoltValue right)
        {
            // The left number is made dimensionless before dividing, and the result stays a
            // general DimValue because it is no longer a voltage.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        }
        public static DimValue operator /(ElectricVoltageVoltValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        #endregion

        public static bool TryParse(string s, out ElectricVoltageVoltValue dv)
        {
            DimValue temp;
            // Volt is supplied as the default unit for the text; a successful parse is converted
            // to volts by the explicit cast.
            var res = DimValue.TryParse(s, ElectricVoltageVoltUnit.Instance.Id, out temp);
            if (res)
            {
                dv = (ElectricVoltageVoltValue)temp;
                return true;
            }
            // A failed parse leaves the out value at default, which is 0 V.
            dv = default(ElectricVoltageVoltValue);
            return false;
        }
        
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageVoltValue dv)
        {
            DimValue temp;
            // The provider and preferences reach DimValue.TryParse ahead of the unit id, an
            // argument order that differs from the Parse overloads.
            var res = DimValue.TryParse(s, provider, preferences, ElectricVoltageVoltUnit.Instance.Id, out temp);
            if (res)
            {
                dv = (ElectricVoltageVoltValue)temp;
                return true;
            }
            dv = default(ElectricVoltageVoltValue);
            return false;
        }

        public static ElectricVoltageVoltValue Parse(string s)
        {
            // Errors from DimValue.Parse propagate, and a result outside electric voltage makes
            // the cast throw InvalidCastException.
            return ((ElectricVoltageVoltValue)DimValue.Parse(s, ElectricVoltageVoltUnit.Instance.Id));
        }

        public static ElectricVoltageVoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((ElectricVoltageVoltValue)DimValue.Parse(s, ElectricVoltageVoltUnit.Instance.Id, provider, preferences));
        }

        public ElectricVoltageVoltValue(double value)
            : this()
        {
            // Chaining to this() zero-initialises the struct so the Value setter can be called
            // inside the constructor.
            this.Value = value;
        }

        /// <summary>
        /// The text may carry any voltage unit; it is parsed with volts as the default unit
        /// and stored converted to volts.
        /// </summary>
        public ElectricVoltageVoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue temp = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Volt, provider, preferences);
            this.Value = temp.ConvertTo((DimUnitId) ElectricVoltageUnit.Volt).Value;
        }

        /// <summary>
        /// Shared 0 V instance.
        /// </summary>
        public static readonly ElectricVoltageVoltValue Zero = new ElectricVoltageVoltValue(0);

        /// <summary>Numeric value being held.</summary>
        public double Value { get; set; }
        /// <summary>The unit associated with the Value.</summary>
        public ElectricVoltageUnit Unit => ElectricVoltageUnit.Volt;
        /// <summary>
        /// The unit is a constant of the type, so nothing but Value takes storage.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Each access fetches the unit object from the repository by id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Abs works on Value only: -230 V gives 230 V.
        /// </summary>
        public ElectricVoltageVoltValue Abs() => new ElectricVoltageVoltValue(Math.Abs(Value));

        public ElectricVoltageValue ToStandardUnit()
        {
            // When volt is marked standard the value is returned through the implicit conversion;
            // otherwise it is converted to Volt, the struct's own unit.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit)
        {
            // The IDimValue from the converter is cast to the general voltage type.
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on the two unit ids, never on Value.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Preferences are ignored because the type fixes volts; the value is returned boxed
            // and unchanged.
            return this;
        }

        public int CompareTo(Object other)
        {
            // A non-IDimValue argument, including null, gives 0, the same result as equality.
            if (!(other is IDimValue))
            {
                return 0;
            }
            var otherDv = new DimValue((IDimValue)other);
            // The struct converts implicitly to DimValue, so these comparisons run through
            // DimValue's operators against the wrapped argument.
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
            // Equals and GetHashCode share one DimValue conversion so equal values hash alike as
            // DimValue defines it.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash is taken from the volt-tagged DimValue, never from Value alone.
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // All ToString overloads delegate to the DimValue form with a trailing true argument.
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
            // This text is what the data contract member below writes.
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
            // Preferences are left null by this call.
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
            // The provider is ignored and the number of volts is returned without conversion.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checked in order: the general voltage type, double, DimValue and IDimValue, the last
            // two both answered with a DimValue.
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
            // A type found in the repository's type map for electric voltage is created with
            // Activator from the number converted to its unit, so asking for
            // ElectricVoltageMegavoltValue from 2000000 V passes 2.0 to its double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var info) && info.Dimension == Dimension.ElectricVoltage)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, info.Id).Value);
            }
            // Unknown types and types of other dimensions are refused here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The serialized member named Value is this string, not the double, so the text carries
        /// its unit.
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
                // Text is parsed with invariant culture and only the electric voltage dimension,
                // then stored as volts, so serialized text in megavolts loads as the equivalent
                // number of volts.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricVoltageUnit.Volt).Value;
            }
        }
    }
} // namespace Melnotro.Data.Dimensional
