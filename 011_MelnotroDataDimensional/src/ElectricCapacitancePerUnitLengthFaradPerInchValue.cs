/*
 * Wraps a single double as an electric capacitance per unit length that is always in farads per
 * inch, and routes most of its logic through DimValue. Sums, differences, comparisons, equality,
 * hashing, parsing and formatting all cast to DimValue first. Results coming back pass through the
 * checked explicit cast, which converts them to farads per inch. Scaling by a double and negation
 * skip that round trip and only rework Value. Conversions to other units go through
 * DimUnitConverter, and data-contract serialization stores a unit-bearing invariant string, not
 * the raw double.
 */
using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The unit is never stored; Unit returns it, so every instance is in farads per inch. Value
    /// has a setter, so a copy can be changed in place.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.ElectricCapacitancePerUnitLengthFaradPerInchValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthFaradPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Equal in content to default(ElectricCapacitancePerUnitLengthFaradPerInchValue), since a
        /// default struct also has Value 0.0.
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthFaradPerInchValue Zero = new ElectricCapacitancePerUnitLengthFaradPerInchValue(0.0);

        /// <summary>
        /// Pairs the number with the farad-per-inch unit id; nearly every operator below relies on
        /// this conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricCapacitancePerUnitLengthFaradPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts a DimValue in any unit of this dimension and rescales it, so a DimValue in
        /// farads per metre is converted to farads per inch before its number is kept. Any other
        /// dimension raises InvalidCastException with the IncompatibleUnits resource text.
        /// </summary>
        public static explicit operator ElectricCapacitancePerUnitLengthFaradPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            return new ElectricCapacitancePerUnitLengthFaradPerInchValue(value.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerInch).Value);
        }

        public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthFaradPerInchValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it may rescale: a general value held in another unit of this
        /// dimension is converted first, so the stored number can differ from the source's.
        /// </summary>
        public static implicit operator ElectricCapacitancePerUnitLengthFaradPerInchValue(ElectricCapacitancePerUnitLengthValue value)
        {
            return new ElectricCapacitancePerUnitLengthFaradPerInchValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.FaradPerInch).Value);
        }

        /// <summary>
        /// Drops the unit: the caller gets the farad-per-inch figure, never a standard-unit one.
        /// </summary>
        public static implicit operator double(ElectricCapacitancePerUnitLengthFaradPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare number is taken as farads per inch, so 5.0 becomes 5 F/in.
        /// </summary>
        public static implicit operator ElectricCapacitancePerUnitLengthFaradPerInchValue(double value)
        {
            return new ElectricCapacitancePerUnitLengthFaradPerInchValue(value);
        }

        /// <summary>
        /// Comparison and equality operators defer to DimValue, so their exact rules are those of
        /// DimValue, not a plain double comparison.
        /// </summary>
        public static bool operator ==(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left == (DimValue)right;

        public static bool operator !=(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (DimValue)left >= (DimValue)right;

        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator -(ElectricCapacitancePerUnitLengthFaradPerInchValue dv) => new ElectricCapacitancePerUnitLengthFaradPerInchValue(-dv.Value);

        /// <summary>
        /// Addition and subtraction go through DimValue arithmetic and return via the checked
        /// explicit cast, which converts the result to farads per inch.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator +(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (ElectricCapacitancePerUnitLengthFaradPerInchValue)((DimValue)left + (DimValue)right);

        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator -(ElectricCapacitancePerUnitLengthFaradPerInchValue left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => (ElectricCapacitancePerUnitLengthFaradPerInchValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a bare number stays local: 3 F/in * 2 gives Value 6 without touching
        /// DimValue.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator *(ElectricCapacitancePerUnitLengthFaradPerInchValue left, double right) => new ElectricCapacitancePerUnitLengthFaradPerInchValue(left.Value * right);

        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator *(double left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => new ElectricCapacitancePerUnitLengthFaradPerInchValue(left * right.Value);

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ElectricCapacitancePerUnitLengthFaradPerInchValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Builds a DimValue in this unit and casts it back, so the dimension check runs. Dividing
        /// by 0.0 follows double rules and gives an infinity or NaN.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerInchValue operator /(ElectricCapacitancePerUnitLengthFaradPerInchValue left, double right) => (ElectricCapacitancePerUnitLengthFaradPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The left number is treated as dimensionless, so 2 / (4 F/in) becomes a DimValue quotient
        /// whose unit DimValue division decides.
        /// </summary>
        public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthFaradPerInchValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(ElectricCapacitancePerUnitLengthFaradPerInchValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// On failure dv is set to default, which is zero farads per inch. On success the parsed
        /// value passes through the explicit cast, which converts any unit of this dimension to
        /// farads per inch.
        /// </summary>
        public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthFaradPerInchValue dv)
        {
            DimValue dimValue;
            bool success = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance.Id, out dimValue);
            if (success)
            {
                dv = (ElectricCapacitancePerUnitLengthFaradPerInchValue)dimValue;
                return success;
            }
            dv = default(ElectricCapacitancePerUnitLengthFaradPerInchValue);
            return success;
        }

        /// <summary>
        /// Like the two-argument form, but the caller supplies the provider and preferences handed
        /// to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthFaradPerInchValue dv)
        {
            DimValue dimValue;
            bool success = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance.Id, out dimValue);
            if (success)
            {
                dv = (ElectricCapacitancePerUnitLengthFaradPerInchValue)dimValue;
                return success;
            }
            dv = default(ElectricCapacitancePerUnitLengthFaradPerInchValue);
            return success;
        }

        /// <summary>
        /// Bad text surfaces as whatever DimValue.Parse raises, unlike TryParse.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerInchValue Parse(string s) => (ElectricCapacitancePerUnitLengthFaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance.Id);

        /// <summary>
        /// This overload passes the unit id before provider and preferences, while TryParse passes
        /// it after them.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthFaradPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricCapacitancePerUnitLengthFaradPerInchValue)DimValue.Parse(s, ElectricCapacitancePerUnitLengthFaradPerInchUnit.Instance.Id, provider, preferences);

        public ElectricCapacitancePerUnitLengthFaradPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Text naming any unit of this dimension is accepted. The parsed value is converted to
        /// farads per inch before it is stored.
        /// </summary>
        public ElectricCapacitancePerUnitLengthFaradPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerInch, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerInch).Value;
        }

        /// <summary>
        /// The only instance state, a number in farads per inch; changing it never changes the
        /// unit.
        /// </summary>
        public double Value { get; set; }

        public ElectricCapacitancePerUnitLengthUnit Unit => ElectricCapacitancePerUnitLengthUnit.FaradPerInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks the unit up in DimUnitRepository.Units on each call.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricCapacitancePerUnitLengthFaradPerInchValue Abs()
        {
            return new ElectricCapacitancePerUnitLengthFaradPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks farads per inch as standard, the value is returned as it is;
        /// otherwise it is converted to farads per metre.
        /// </summary>
        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricCapacitancePerUnitLengthValue)this;
            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
        }

        /// <summary>
        /// Returns the general type because the target can be any
        /// ElectricCapacitancePerUnitLengthUnit; ConvertTo(FaradPerMetre), for instance, rescales
        /// through DimUnitConverter.
        /// </summary>
        public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
        {
            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only unit ids are checked; the number plays no part.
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
        /// The unit is fixed by the type, so this value comes back unchanged, boxed, whatever
        /// system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as 0. Otherwise both sides
        /// become DimValue and its &lt; and &gt; decide; a value that is neither less nor greater
        /// yields 0.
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
        /// Equality and hashing both use the DimValue form, so they follow DimValue's rules.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// ToString() names preventUnitConversion so the text keeps farads per inch. The overloads
        /// below pass a trailing true to their DimValue counterparts.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// SerValue uses this text when serializing.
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
        /// Gives the farad-per-inch number, as the implicit double conversion does.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// The checks run in order: the general type, double, then DimValue or IDimValue (both
        /// answered with a DimValue), then any type in DimUnitRepository.UnitsByType whose unit has
        /// this dimension. That last kind is built with Activator from the number converted to its
        /// unit, so such a type needs a constructor taking a double.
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
        /// Only this string is a data member, so serialized output holds unit-bearing invariant
        /// text rather than Value. On reading, text in any unit of this dimension is parsed with
        /// the invariant culture and converted to farads per inch.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString();}
            set
            {
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerInch).Value;
            }
        }
    }
}
