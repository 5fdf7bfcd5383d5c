/*
 * Holds a propagation delay fixed to the microsecond-per-metre unit as a bare double. Real unit
 * work is done by converting to and from the general DimValue and PropagationDelayValue types.
 * Comparison, addition, subtraction, most division, equality, hashing and formatting all cast to
 * DimValue and delegate there. Negation, Abs and scaling by a double act on Value directly.
 * Dimensioned input is rescaled to microseconds per metre on entry by the explicit DimValue cast,
 * the PropagationDelayValue conversion, the string constructor and the serializer setter.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Runtime.Serialization;
using System.Globalization;
using System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// For data contract serialization only the private SerValue string is written, under the
    /// member name "Value". The double property itself carries no DataMember attribute.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PropagationDelayMicrosecondPerMetreValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct PropagationDelayMicrosecondPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Shared zero in this unit, built through the double constructor.
        /// </summary>
        public static readonly PropagationDelayMicrosecondPerMetreValue Zero = new(0d);
        public static implicit operator DimValue(PropagationDelayMicrosecondPerMetreValue value) => new(value.Value, value.Unit);
        /// <summary>
        /// Checks the dimension before converting. A DimValue from any other dimension throws
        /// InvalidCastException, with a message naming its unit and the expected dimension. One
        /// from the same dimension in another unit is rescaled by ConvertTo, so the stored number
        /// is in microseconds per metre.
        /// </summary>
        public static explicit operator PropagationDelayMicrosecondPerMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.PropagationDelay)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            return new PropagationDelayMicrosecondPerMetreValue(value.ConvertTo(PropagationDelayUnit.MicrosecondPerMetre).Value);
        }
        public static implicit operator PropagationDelayValue(PropagationDelayMicrosecondPerMetreValue value) => new(value.Value, value.Unit);
        /// <summary>
        /// Implicit in both directions. Going out keeps the number and tags it with this unit.
        /// Coming in converts the general value to microseconds per metre first.
        /// </summary>
        public static implicit operator PropagationDelayMicrosecondPerMetreValue(PropagationDelayValue value) => new(value.ConvertTo(PropagationDelayUnit.MicrosecondPerMetre).Value);
        public static implicit operator double(PropagationDelayMicrosecondPerMetreValue value) => value.Value;
        public static implicit operator PropagationDelayMicrosecondPerMetreValue(double value) => new(value);
        /// <summary>
        /// All six comparisons cast both sides to DimValue and use its operators, so results follow
        /// DimValue's rules rather than a direct double comparison.
        /// </summary>
        public static bool operator ==(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left == (DimValue)right;
        public static bool operator !=(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left < (DimValue)right;
        public static bool operator <=(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >=(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (DimValue)left >= (DimValue)right;
        public static PropagationDelayMicrosecondPerMetreValue operator -(PropagationDelayMicrosecondPerMetreValue dv) => new(-dv.Value);
        /// <summary>
        /// Sum and difference are computed as DimValues and brought back through the explicit cast,
        /// which checks the dimension again and converts the result to this unit.
        /// </summary>
        public static PropagationDelayMicrosecondPerMetreValue operator +(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (PropagationDelayMicrosecondPerMetreValue)((DimValue)left + (DimValue)right);
        public static PropagationDelayMicrosecondPerMetreValue operator -(PropagationDelayMicrosecondPerMetreValue left, PropagationDelayMicrosecondPerMetreValue right) => (PropagationDelayMicrosecondPerMetreValue)((DimValue)left - (DimValue)right);
        /// <summary>
        /// Scaling by a plain double skips DimValue: 1.5 times a value of 4 gives 6 in this unit.
        /// </summary>
        public static PropagationDelayMicrosecondPerMetreValue operator *(PropagationDelayMicrosecondPerMetreValue left, double right) => new(left.Value * right);
        public static PropagationDelayMicrosecondPerMetreValue operator *(double left, PropagationDelayMicrosecondPerMetreValue right) => new(left * right.Value);
        public static DimValue operator *(PropagationDelayMicrosecondPerMetreValue left, DimValue right) => (DimValue) left * right;
        /// <summary>
        /// Division by a double builds a DimValue in this unit and casts back through the explicit
        /// cast. The division itself is double arithmetic, so a zero divisor yields an infinity or
        /// NaN instead of throwing here.
        /// </summary>
        public static PropagationDelayMicrosecondPerMetreValue operator /(PropagationDelayMicrosecondPerMetreValue left, double right) => (PropagationDelayMicrosecondPerMetreValue)new DimValue(left.Value / right, left.Unit);
        /// <summary>
        /// A number over this value is treated as a dimensionless DimValue divided by this one. The
        /// result is therefore a DimValue whose unit comes from DimValue division, not a value of
        /// this type.
        /// </summary>
        public static DimValue operator /(double left, PropagationDelayMicrosecondPerMetreValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(PropagationDelayMicrosecondPerMetreValue left, DimValue right) => (DimValue)left / right;
        public static bool TryParse(string s, out PropagationDelayMicrosecondPerMetreValue dv)
        {
            // Passes this type's unit id along with the text. On success the result goes through
            // the explicit cast, which can still throw InvalidCastException if the parsed value
            // has another dimension. On failure dv is the default, whose Value is 0.
            bool r = DimValue.TryParse(s, PropagationDelayMicrosecondPerMetreUnit.Instance.Id, out DimValue result);
            if (r)
                dv = (PropagationDelayMicrosecondPerMetreValue)result;
            else
                dv = default(PropagationDelayMicrosecondPerMetreValue);
            return r;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelayMicrosecondPerMetreValue dv)
        {
            // Same as the shorter overload, but the format provider and preferences are handed on
            // to DimValue.TryParse.
            bool r = DimValue.TryParse(s, provider, preferences, PropagationDelayMicrosecondPerMetreUnit.Instance.Id, out DimValue result);
            if (r)
                dv = (PropagationDelayMicrosecondPerMetreValue)result;
            else
                dv = default(PropagationDelayMicrosecondPerMetreValue);
            return r;
        }
        /// <summary>
        /// Throws whatever DimValue.Parse throws on bad input, then applies the dimension-checked
        /// cast.
        /// </summary>
        public static PropagationDelayMicrosecondPerMetreValue Parse(string s) => (PropagationDelayMicrosecondPerMetreValue)DimValue.Parse(s, PropagationDelayMicrosecondPerMetreUnit.Instance.Id);
        public static PropagationDelayMicrosecondPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (PropagationDelayMicrosecondPerMetreValue)DimValue.Parse(s, PropagationDelayMicrosecondPerMetreUnit.Instance.Id, provider, preferences);

        public PropagationDelayMicrosecondPerMetreValue(double value)
            => Value = value;
        public PropagationDelayMicrosecondPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with this unit's id and converts the result to microseconds per metre. Unlike
            // Parse, it makes no explicit dimension check before ConvertTo.
            var dv = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.MicrosecondPerMetre, provider, preferences);
            Value = dv.ConvertTo(PropagationDelayUnit.MicrosecondPerMetre).Value;
        }
        public double Value { get; set; }
        public PropagationDelayUnit Unit => PropagationDelayUnit.MicrosecondPerMetre;
        DimUnitId IDimValue.DimUnitId => Unit;
        /// <summary>
        /// Looks up the unit description in DimUnitRepository by this fixed unit on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];
        public PropagationDelayMicrosecondPerMetreValue Abs() => new(Math.Abs(Value));
        public PropagationDelayValue ToStandardUnit()
        {
            // Returns the value unchanged when the repository marks this unit as standard.
            // Otherwise it converts to seconds per metre through DimUnitConverter.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (PropagationDelayValue)DimUnitConverter.Convert(this, PropagationDelayUnit.SecondPerMetre);
        }
        public PropagationDelayValue ConvertTo(PropagationDelayUnit unit)
            => (PropagationDelayValue)DimUnitConverter.Convert(this, unit);
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert(Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// Unit selection does nothing here: the fixed unit is kept whatever system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
        public int CompareTo(object other)
        {
            // Objects that are not IDimValue, null included since a type pattern never matches
            // null, compare as 0. Anything else is wrapped in a DimValue and ordered by DimValue's
            // less-than and greater-than: a smaller value gives -1, a larger one +1, otherwise 0.
            if (other is not IDimValue idv)
                return 0;
            var other2 = new DimValue((IDimValue)other);
            if ((DimValue)this < other2)
                return -1;
            if ((DimValue)this > other2)
                return +1;
            return 0;
        }
        /// <summary>
        /// Equality and hash code both come from the DimValue form, so they follow DimValue's
        /// rules.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        /// <summary>
        /// Every ToString overload converts to DimValue and passes true as the final argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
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
        /// <summary>
        /// Returns the raw number in microseconds per metre, with no conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are checked in order: PropagationDelayValue, double, DimValue, then
            // IDimValue, which is answered with a boxed DimValue. Otherwise the target type must
            // be registered in DimUnitRepository.UnitsByType under the propagation delay
            // dimension. The value is then converted to that type's unit and the number is passed
            // to its constructor through Activator. Any other target throws NotSupportedException.
            if (conversionType == typeof(PropagationDelayValue))
                return (PropagationDelayValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var du) && du.Dimension == Dimension.PropagationDelay)
                return Activator.CreateInstance(conversionType, [DimUnitConverter.Convert(this, du.Id).Value]);
            else
                throw new NotSupportedException();
        }
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the string produced by DimValue.ToInvariantAsIsString.
            get => ToInvariantAsIsString();
            // Parses with the invariant culture, restricted to the propagation delay dimension,
            // then converts to microseconds per metre. Text written in another unit of that
            // dimension is therefore rescaled on load.
            set { var dv = DimValue.Parse(value, Dimension.PropagationDelay, CultureInfo.InvariantCulture); Value = dv.ConvertTo(PropagationDelayUnit.MicrosecondPerMetre).Value; }
        }
    }
}
