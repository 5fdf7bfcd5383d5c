/*
 * Holds an electric voltage as a double that is always read as gigavolts, in a mutable struct
 * whose Unit is fixed. Most operations widen the value to a general DimValue paired with the
 * gigavolt unit id. DimValue then does the comparison, addition, parsing or formatting, and the
 * explicit DimValue cast brings the result back after checking its dimension and converting to
 * gigavolts. Negation and scaling by a plain double skip that round trip and work on Value
 * directly. Serialization goes through a private string property, and IConvertible supports only
 * double, string and voltage-type targets.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value is the only stored state. Unit is computed and is always Gigavolt, so every number
    /// held here is a gigavolt count, and a default instance has Value 0.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ElectricVoltageGigavoltValueTypeConverter))]
    [DataContract(Namespace = "http://contracts.example/ns/Data/Dimensional")]
    public struct ElectricVoltageGigavoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs Value with the gigavolt unit id without rescaling. The comparison, equality,
        /// hashing, formatting and addition members below all go through this widening, so changing
        /// it changes them together.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageGigavoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts a DimValue in any electric-voltage unit and rescales its number into gigavolts.
        /// Any other dimension raises InvalidCastException with the IncompatibleUnits resource
        /// message. Parsing, addition, subtraction and division by a double all end in this cast.
        /// </summary>
        public static explicit operator ElectricVoltageGigavoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage) throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            return new ElectricVoltageGigavoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Gigavolt).Value);
        }

        /// <summary>
        /// Keeps both the number and the gigavolt unit. Only the static type changes to the general
        /// voltage value.
        /// </summary>
        public static implicit operator ElectricVoltageValue(ElectricVoltageGigavoltValue value)
        {
            return new ElectricVoltageValue(value.Value, value.Unit);
        }
        /// <summary>
        /// This direction converts: the general value's number is rescaled from its own unit into
        /// gigavolts, so the stored number can differ from the source's number.
        /// </summary>
        public static implicit operator ElectricVoltageGigavoltValue(ElectricVoltageValue value)
        {
            return new ElectricVoltageGigavoltValue(value.ConvertTo(ElectricVoltageUnit.Gigavolt).Value);
        }

        /// <summary>
        /// Drops the unit and yields the gigavolt count unchanged.
        /// </summary>
        public static implicit operator double(ElectricVoltageGigavoltValue value)
        {
            return value.Value;
        }
        /// <summary>
        /// A bare double is taken as gigavolts with no check, so assigning 3.0 gives 3 GV.
        /// </summary>
        public static implicit operator ElectricVoltageGigavoltValue(double value)
        {
            return new ElectricVoltageGigavoltValue(value);
        }

        /// <summary>
        /// Equality and ordering compare the two sides as gigavolt DimValues using DimValue's
        /// operators, not by comparing Value directly.
        /// </summary>
        public static bool operator ==(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left == (DimValue)right);
        public static bool operator !=(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left != (DimValue)right);
        public static bool operator <(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left < (DimValue)right);
        public static bool operator <=(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left <= (DimValue)right);
        public static bool operator >(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left > (DimValue)right);
        public static bool operator >=(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => ((DimValue)left >= (DimValue)right);

        /// <summary>
        /// Negation flips Value and stays in gigavolts.
        /// </summary>
        public static ElectricVoltageGigavoltValue operator -(ElectricVoltageGigavoltValue dv) => new ElectricVoltageGigavoltValue(-dv.Value);

        /// <summary>
        /// DimValue computes the sum and difference, and the explicit cast turns the result back
        /// into gigavolts. That cast throws if DimValue's result is not an electric voltage.
        /// </summary>
        public static ElectricVoltageGigavoltValue operator +(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => (ElectricVoltageGigavoltValue)((DimValue)left + (DimValue)right);
        public static ElectricVoltageGigavoltValue operator -(ElectricVoltageGigavoltValue left, ElectricVoltageGigavoltValue right) => (ElectricVoltageGigavoltValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number stays in gigavolts without a DimValue round trip, so 2.5 GV
        /// times 4 gives 10 GV.
        /// </summary>
        public static ElectricVoltageGigavoltValue operator *(ElectricVoltageGigavoltValue left, double right) => new ElectricVoltageGigavoltValue(left.Value * right);
        public static ElectricVoltageGigavoltValue operator *(double left, ElectricVoltageGigavoltValue right) => new ElectricVoltageGigavoltValue(left * right.Value);
        /// <summary>
        /// The unit of the product is decided by DimValue's multiplication, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricVoltageGigavoltValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// The quotient Value / right is wrapped as a gigavolt DimValue and sent through the
        /// explicit cast, so the dimension check and the gigavolt conversion run on it.
        /// </summary>
        public static ElectricVoltageGigavoltValue operator /(ElectricVoltageGigavoltValue left, double right) => (ElectricVoltageGigavoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The number on the left is wrapped as a dimensionless DimValue, which lets DimValue
        /// division combine the units. The result is returned as a general DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricVoltageGigavoltValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(ElectricVoltageGigavoltValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Parses with gigavolts as the default unit id. On success, the parsed DimValue goes
        /// through the explicit cast, which converts it to gigavolts and throws
        /// InvalidCastException if its dimension is not electric voltage. On failure, dv is set to
        /// the default value (Value 0) and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricVoltageGigavoltValue dv)
        {
            var success = DimValue.TryParse(s, ElectricVoltageGigavoltUnit.Instance.Id, out var temp);
            if (success)
            {
                dv = (ElectricVoltageGigavoltValue)temp;
                return success;
            }
            dv = new ElectricVoltageGigavoltValue();
            return success;
        }

        /// <summary>
        /// Follows the same success and failure flow as the simpler overload, and passes the format
        /// provider and preferences on to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageGigavoltValue dv)
        {
            var success = DimValue.TryParse(s, provider, preferences, ElectricVoltageGigavoltUnit.Instance.Id, out var temp);
            if (success)
            {
                dv = (ElectricVoltageGigavoltValue)temp;
                return success;
            }
            dv = new ElectricVoltageGigavoltValue();
            return success;
        }

        /// <summary>
        /// Parse failures are raised by DimValue.Parse. A parsed result still goes through the
        /// explicit cast's dimension check and gigavolt conversion.
        /// </summary>
        public static ElectricVoltageGigavoltValue Parse(string s) => (ElectricVoltageGigavoltValue)DimValue.Parse(s, ElectricVoltageGigavoltUnit.Instance.Id);
        public static ElectricVoltageGigavoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricVoltageGigavoltValue)DimValue.Parse(s, ElectricVoltageGigavoltUnit.Instance.Id, provider, preferences);

        public ElectricVoltageGigavoltValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this accepts any electric-voltage unit written in the text and converts it
        /// to gigavolts; a missing unit means gigavolts, and a different dimension makes
        /// DimValue.Parse fail.
        /// </summary>
        public ElectricVoltageGigavoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var temp = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Gigavolt, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)ElectricVoltageUnit.Gigavolt).Value;
        }

        /// <summary>
        /// The public setter makes the struct mutable, and assigning Value on a copy leaves the
        /// original untouched. Any number written here is treated as gigavolts.
        /// </summary>
        public double Value { get; set; }
        public ElectricVoltageUnit Unit => ElectricVoltageUnit.Gigavolt;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looks the unit up in the shared DimUnitRepository by the gigavolt id on every read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricVoltageGigavoltValue Abs()
        {
            return new ElectricVoltageGigavoltValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks the gigavolt unit as standard, the value is returned unchanged
        /// and widened to the general type. Otherwise DimUnitConverter converts it to volts and the
        /// result is cast.
        /// </summary>
        public ElectricVoltageValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        /// <summary>
        /// ConvertTo hands the work to DimUnitConverter and casts its result to the general voltage
        /// type. CanConvertTo asks the same converter about the gigavolt id and the target id.
        /// </summary>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit) => (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Ignores preferredSystem and keeps gigavolts, returning this value boxed.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as equal and returns 0.
        /// Otherwise the other value is copied into a DimValue, this side is widened with the
        /// gigavolt unit, and DimValue's &lt; and &gt; decide the order.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherDimValue)) return 0;
            var dimValue = new DimValue(otherDimValue);
            if (this < dimValue) return -1;
            if (this > dimValue) return 1;
            return 0;
        }

        /// <summary>
        /// Equality, hashing and all text output first widen this value to a gigavolt DimValue and
        /// follow DimValue's rules. Every ToString overload passes true as its last argument.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// SerValue returns this text as the serialized form.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// This private string is the only data member, so serialized data carries the invariant
        /// text rather than the raw double. The setter parses with the electric-voltage dimension
        /// and the invariant culture, then converts to gigavolts. Stored text in another voltage
        /// unit is therefore still read back as gigavolts.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var temp = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                Value = temp.ConvertTo((DimUnitId)ElectricVoltageUnit.Gigavolt).Value;
            }
        }
        /// <summary>
        /// Holds Value 0 in gigavolts, the same state as a default instance.
        /// </summary>
        public static readonly ElectricVoltageGigavoltValue Zero = new ElectricVoltageGigavoltValue(0);
        #region IConvertible
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        /// <summary>
        /// Checks the target types in this order: the general voltage value, double (the gigavolt
        /// number), DimValue, then IDimValue, which also receives a DimValue. Any other type must
        /// be listed in DimUnitRepository.UnitsByType with the electric-voltage dimension.
        /// Activator.CreateInstance then builds it from the number converted into that unit, so the
        /// type needs a constructor taking a double. Every remaining type throws
        /// NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricVoltageValue)) return (ElectricVoltageValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricVoltage)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }
        #endregion
    }
}
