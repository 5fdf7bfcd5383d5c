/*
 * Holds an electric capacitance per unit length as a bare double whose unit is always farads per
 * metre, leaning on DimValue for most behaviour. Sums, differences, comparisons, equality,
 * hashing, parsing and formatting cast to DimValue first. Results come back through the checked
 * explicit cast, which converts them to farads per metre. Negation and scaling by a double only
 * rework Value. Conversions to other units go through DimUnitConverter, and data-contract
 * serialization writes a unit-bearing invariant string instead of the double.
 */
using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The unit is not a field; Unit returns it, so any instance is in farads per metre. Value has
    /// a setter, so a copy can be altered in place.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.ElectricCapacitancePerUnitLengthFaradPerMetreValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthFaradPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Carries the same Value, 0.0, as a default-constructed instance.
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthFaradPerMetreValue Zero = new ElectricCapacitancePerUnitLengthFaradPerMetreValue(0.0);

        /// <summary>
        /// Attaches the farad-per-metre unit id to the number; the operators below depend on this
        /// conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricCapacitancePerUnitLengthFaradPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any unit of this dimension is accepted and rescaled, so a farad-per-inch DimValue is
        /// converted to farads per metre before its number is stored. A DimValue of another
        /// dimension raises InvalidCastException built from the IncompatibleUnits resource.
        /// </summary>
        public static explicit operator ElectricCapacitancePerUnitLengthFaradPerMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            return new ElectricCapacitancePerUnitLengthFaradPerMetreValue(value.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre).Value);
        }

        public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthFaradPerMetreValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit yet possibly rescaling: a general value held in another unit of this dimension
        /// is converted, so the stored number may differ from the source's.
        /// </summary>
        public static implicit operator ElectricCapacitancePerUnitLengthFaradPerMetreValue(ElectricCapacitancePerUnitLengthValue value)
        {
            return new ElectricCapacitancePerUnitLengthFaradPerMetreValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.FaradPerMetre).Value);
        }

        /// <summary>
        /// Gives the farad-per-metre number with no unit.
        /// </summary>
        public static implicit operator double(ElectricCapacitancePerUnitLengthFaradPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain 2.5 becomes 2.5 F/m; no unit check is possible.
        /// </summary>
        public static implicit operator ElectricCapacitancePerUnitLengthFaradPerMetreValue(double value)
        {
            return new ElectricCapacitancePerUnitLengthFaradPerMetreValue(value);
        }

        /// <summary>
        /// Comparison and equality operators defer to DimValue, so DimValue's rules apply rather
        /// than a raw double comparison.
        /// </summary>
        public static bool operator ==(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left == (DimValue)right;

        public static bool operator !=(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (DimValue)left >= (DimValue)right;

        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator -(ElectricCapacitancePerUnitLengthFaradPerMetreValue dv) => new ElectricCapacitancePerUnitLengthFaradPerMetreValue(-dv.Value);

        /// <summary>
        /// Addition and subtraction go through DimValue and return via the explicit cast, so the
        /// result is checked and expressed in farads per metre.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator +(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (ElectricCapacitancePerUnitLengthFaradPerMetreValue)((DimValue)left + (DimValue)right);

        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator -(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => (ElectricCapacitancePerUnitLengthFaradPerMetreValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling is done on the number alone: 4 F/m * 0.5 gives Value 2.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator *(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, double right) => new ElectricCapacitancePerUnitLengthFaradPerMetreValue(left.Value * right);

        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator *(double left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => new ElectricCapacitancePerUnitLengthFaradPerMetreValue(left * right.Value);

        /// <summary>
        /// The product can have another dimension, so it stays a DimValue.
        /// </summary>
        public static DimValue operator *(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Goes through a DimValue in this unit and back through the explicit cast, so the
        /// dimension check applies. Division by 0.0 follows double arithmetic and yields an
        /// infinity or NaN.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue operator /(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, double right) => (ElectricCapacitancePerUnitLengthFaradPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The left number is made dimensionless, so 1 / (2 F/m) is a DimValue quotient whose unit
        /// DimValue division determines.
        /// </summary>
        public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthFaradPerMetreValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(ElectricCapacitancePerUnitLengthFaradPerMetreValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// On failure dv is default, zero farads per metre. On success the explicit cast converts
        /// whatever unit of this dimension was parsed into farads per metre.
        /// </summary>
        public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthFaradPerMetreValue dv)
        {
            DimValue dimValue;
            bool success = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance.Id, out dimValue);
            if (success)
            {
                dv = (ElectricCapacitancePerUnitLengthFaradPerMetreValue)dimValue;
                return success;
            }
            dv = default(ElectricCapacitancePerUnitLengthFaradPerMetreValue);
            return success;
        }

        /// <summary>
        /// Same flow as the two-argument form, with the caller's provider and preferences passed on
        /// to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthFaradPerMetreValue dv)
        {
            DimValue dimValue;
            bool success = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance.Id, out dimValue);
            if (success)
            {
                dv = (ElectricCapacitancePerUnitLengthFaradPerMetreValue)dimValue;
                return success;
            }
            dv = default(ElectricCapacitancePerUnitLengthFaradPerMetreValue);
            return success;
        }

        /// <summary>
        /// Parse errors reach the caller as whatever DimValue.Parse raises; TryParse returns false
        /// instead.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue Parse(string s) => (ElectricCapacitancePerUnitLengthFaradPerMetreValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance.Id);

        /// <summary>
        /// Here the unit id precedes provider and preferences, whereas the TryParse overload places
        /// it after them.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricCapacitancePerUnitLengthFaradPerMetreValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthFaradPerMetreUnit.Instance.Id, provider, preferences);

        public ElectricCapacitancePerUnitLengthFaradPerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Text may name any unit of this dimension. It is parsed with farads per metre as the
        /// default unit, as Parse does, then stored converted to farads per metre.
        /// </summary>
        public ElectricCapacitancePerUnitLengthFaradPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre).Value;
        }

        /// <summary>
        /// The only instance state, a number in farads per metre; setting it leaves the unit as it
        /// is.
        /// </summary>
        public double Value { get; set; }

        public ElectricCapacitancePerUnitLengthUnit Unit => ElectricCapacitancePerUnitLengthUnit.FaradPerMetre;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Fetches the unit from DimUnitRepository.Units each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricCapacitancePerUnitLengthFaradPerMetreValue Abs()
        {
            return new ElectricCapacitancePerUnitLengthFaradPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// The result is in farads per metre on both paths, since the fallback converts to the same
        /// unit this struct already uses.
        /// </summary>
        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricCapacitancePerUnitLengthValue)this;
            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
        }

        /// <summary>
        /// The general type is returned because the target may be any
        /// ElectricCapacitancePerUnitLengthUnit, for example FaradPerInch via DimUnitConverter.
        /// </summary>
        public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
        {
            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Decided from unit ids alone; the number is not involved.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The type fixes the unit, so the same value is returned, boxed, for any preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, null included, gives 0. Otherwise both sides become DimValue
        /// and are ordered by its &lt; and &gt;; if neither holds, the result is 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;
            DimValue otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
                return -1;
            if ((DimValue)this > otherDv)
                return +1;
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form, so they share DimValue's rules.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// ToString() names preventUnitConversion so the text stays in farads per metre. The
        /// overloads below pass a trailing true to the matching DimValue calls.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// SerValue writes this text when serializing.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #region IConvertible Members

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

        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Returns the farad-per-metre number, matching the implicit double conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// The order of checks matters: the general type, double, then DimValue or IDimValue (both
        /// get a DimValue), and last any type DimUnitRepository.UnitsByType maps to a unit of this
        /// dimension. That last case constructs the type with Activator from the number converted
        /// to its unit, so a double constructor is required.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue)) return (ElectricCapacitancePerUnitLengthValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Serialized data carries only this invariant, unit-bearing string; Value itself is not a
        /// data member. When deserializing, text in any unit of this dimension is parsed with the
        /// invariant culture and converted to farads per metre.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString();}
            set
            {
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre).Value;
            }
        }
    }
}
