/*
 * Represents a density fixed to micrograms per cubic metre as a struct whose only state is a
 * double; the unit comes from a read-only property and is never stored. Most operations widen the
 * value to DimValue and let DimValue, DimUnitConverter or DimUnitRepository do the work. Where the
 * result is still a density, it is cast back through the explicit DimValue operator, which checks
 * the dimension and rescales into micrograms per cubic metre. Comparison, equality, hashing and
 * formatting all go through that same widening. Data-contract serialization round-trips the value
 * as invariant text, with its unit, through the private SerValue property.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace  Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value has a public setter, so a copy of this struct can be changed in place;
    /// default(DensityMicrogramPerCubicMetreValue) holds the same Value, 0, as Zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(DensityMicrogramPerCubicMetreValueTypeConverter))]
    public struct DensityMicrogramPerCubicMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly DensityMicrogramPerCubicMetreValue Zero = new DensityMicrogramPerCubicMetreValue(0);

        /// <summary>
        /// Widening keeps the raw number and tags it with this type's fixed unit id, with no
        /// conversion, so 5 becomes a DimValue of 5 in micrograms per cubic metre.
        /// </summary>
        public static implicit operator DimValue(DensityMicrogramPerCubicMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// This cast is the gate from arbitrary DimValue values. A non-density dimension throws
        /// InvalidCastException with the IncompatibleUnits message. A density in any other unit is
        /// converted, so the stored number is in micrograms per cubic metre. Addition, subtraction,
        /// division by a double, TryParse and Parse all funnel through here.
        /// </summary>
        public static explicit operator DensityMicrogramPerCubicMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Density)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Density));
            return new DensityMicrogramPerCubicMetreValue(value.ConvertTo((DimUnitId)DensityUnit.MicrogramPerCubicMetre).Value);
        }

        /// <summary>
        /// Keeps both the number and the unit, because DensityValue carries its own unit; this
        /// direction needs no rescaling.
        /// </summary>
        public static implicit operator DensityValue(DensityMicrogramPerCubicMetreValue value)
        {
            return new DensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although this cast is implicit it may rescale: the DensityValue is first converted to
        /// micrograms per cubic metre, and only the converted number is kept.
        /// </summary>
        public static implicit operator DensityMicrogramPerCubicMetreValue(DensityValue value)
        {
            return new DensityMicrogramPerCubicMetreValue(value.ConvertTo(DensityUnit.MicrogramPerCubicMetre).Value);
        }

        /// <summary>
        /// Drops the unit and returns the raw number, which is in micrograms per cubic metre.
        /// </summary>
        public static implicit operator double(DensityMicrogramPerCubicMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double is taken as already being in micrograms per cubic metre, so assigning 2.5
        /// gives 2.5 with no conversion.
        /// </summary>
        public static implicit operator DensityMicrogramPerCubicMetreValue(double value)
        {
            return new DensityMicrogramPerCubicMetreValue(value);
        }

        /// <summary>
        /// Equality and the ordering operators below defer to DimValue, so they follow DimValue's
        /// comparison rules rather than comparing Value directly.
        /// </summary>
        public static bool operator ==(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the raw number and keeps the unit, with no round trip through
        /// DimValue.
        /// </summary>
        public static DensityMicrogramPerCubicMetreValue operator -(DensityMicrogramPerCubicMetreValue dv)
        {
            return new DensityMicrogramPerCubicMetreValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed by DimValue and then cast back, which passes the density
        /// check and rescales into this unit; for example, 3 + 4.5 gives 7.5.
        /// </summary>
        public static DensityMicrogramPerCubicMetreValue operator +(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DensityMicrogramPerCubicMetreValue)((DimValue)left + (DimValue)right);
        }

        public static DensityMicrogramPerCubicMetreValue operator -(DensityMicrogramPerCubicMetreValue left, DensityMicrogramPerCubicMetreValue right)
        {
            return (DensityMicrogramPerCubicMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number stays in this unit with no DimValue round trip, so 5 × 3 gives
        /// 15.
        /// </summary>
        public static DensityMicrogramPerCubicMetreValue operator *(DensityMicrogramPerCubicMetreValue left, double right)
        {
            return new DensityMicrogramPerCubicMetreValue(left.Value * right);
        }

        public static DensityMicrogramPerCubicMetreValue operator *(double left, DensityMicrogramPerCubicMetreValue right)
        {
            return new DensityMicrogramPerCubicMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying or dividing by another DimValue can change the dimension, so those results
        /// are returned as DimValue rather than as this type.
        /// </summary>
        public static DimValue operator *(DensityMicrogramPerCubicMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, division by a double builds a DimValue in this unit and casts it
        /// back through the density check; 10 / 4 gives 2.5.
        /// </summary>
        public static DensityMicrogramPerCubicMetreValue operator /(DensityMicrogramPerCubicMetreValue left, double right)
        {
            return (DensityMicrogramPerCubicMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// A number divided by a density is not a density, so the number is wrapped as a
        /// dimensionless DimValue and DimValue decides the resulting unit.
        /// </summary>
        public static DimValue operator /(double left, DensityMicrogramPerCubicMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DensityMicrogramPerCubicMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Micrograms per cubic metre is the default unit for text without one. On failure dv is
        /// the default value, with Value 0. On success the result passes through the explicit cast,
        /// so a parsed value that is not a density throws InvalidCastException instead of returning
        /// false.
        /// </summary>
        public static bool TryParse(string s, out DensityMicrogramPerCubicMetreValue dv)
        {
            bool result = DimValue.TryParse(s, DensityMicrogramPerCubicMetreUnit.Instance.Id, out DimValue tempDv);
            if (result)
                dv = (DensityMicrogramPerCubicMetreValue)tempDv;
            else
                dv = new DensityMicrogramPerCubicMetreValue();
            return result;
        }

        /// <summary>
        /// Passes the culture and unit preferences on to DimValue.TryParse; the argument order of
        /// that call differs from the DimValue.Parse call below.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DensityMicrogramPerCubicMetreValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, DensityMicrogramPerCubicMetreUnit.Instance.Id, out DimValue tempDv);
            if (result)
                dv = (DensityMicrogramPerCubicMetreValue)tempDv;
            else
                dv = new DensityMicrogramPerCubicMetreValue();
            return result;
        }

        /// <summary>
        /// Bad text fails inside DimValue.Parse, and a non-density result fails in the cast with
        /// InvalidCastException.
        /// </summary>
        public static DensityMicrogramPerCubicMetreValue Parse(string s)
        {
            return (DensityMicrogramPerCubicMetreValue)DimValue.Parse(s, DensityMicrogramPerCubicMetreUnit.Instance.Id);
        }

        public static DensityMicrogramPerCubicMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DensityMicrogramPerCubicMetreValue)DimValue.Parse(s, DensityMicrogramPerCubicMetreUnit.Instance.Id, provider, preferences);
        }

        public DensityMicrogramPerCubicMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with micrograms per cubic metre as the default unit, as Parse does; text
        /// in any density unit is accepted and converted to micrograms per cubic metre.
        /// </summary>
        public DensityMicrogramPerCubicMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimVal = DimValue.Parse(s, (DimUnitId)DensityUnit.MicrogramPerCubicMetre, provider, preferences);
            Value = dimVal.ConvertTo((DimUnitId)DensityUnit.MicrogramPerCubicMetre).Value;
        }

        /// <summary>
        /// This number is always read as micrograms per cubic metre, because Unit is fixed and not
        /// serialized separately.
        /// </summary>
        public double Value { get; set; }

        public DensityUnit Unit => DensityUnit.MicrogramPerCubicMetre;

        /// <summary>
        /// The explicit IDimValue members expose the fixed unit both as a DimUnitId and as the unit
        /// object held in DimUnitRepository.Units.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DensityMicrogramPerCubicMetreValue Abs()
        {
            return new DensityMicrogramPerCubicMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// When the repository marks this unit as standard, the value is returned unchanged as a
        /// DensityValue; otherwise it is converted to kilograms per cubic metre through
        /// DimUnitConverter.
        /// </summary>
        public DensityValue ToStandardUnit()
        {
            if ((this as IDimValue).DimUnit.IsStandard)
                return (DensityValue)this;
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DensityUnit.KilogramPerCubicMetre);
        }

        /// <summary>
        /// The converter returns a DimValue in the requested unit, which is then cast to
        /// DensityValue.
        /// </summary>
        public DensityValue ConvertTo(DensityUnit unit)
        {
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// The check starts from this type's fixed unit, so the answer does not depend on Value.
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
        /// Ignores preferredSystem and returns this value boxed, still in micrograms per cubic
        /// metre.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as equal and returns 0.
        /// Otherwise both sides become DimValue and the &lt; and &gt; operators decide, with 0 when
        /// neither holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            var dimVal = new DimValue((IDimValue)other);
            if ((DimValue)this < dimVal)
                return -1;
            if ((DimValue)this > dimVal)
                return 1;
            return 0;
        }

        /// <summary>
        /// obj is passed unchanged to DimValue.Equals, so which argument types can compare equal is
        /// decided there. GetHashCode hashes the same DimValue, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every formatting overload forwards to the matching DimValue overload with a trailing
        /// true argument.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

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

        /// <summary>
        /// SerValue uses this as the serialized form of the value.
        /// </summary>
        public string ToInvariantAsIsString()
        {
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
            // Binds to ToString(IFormatProvider, IDimPreferences) with no preferences.
            return ToString(provider);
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
            // Returns the raw number in micrograms per cubic metre; provider is ignored.
            return Value;
        }

        /// <summary>
        /// The checks run in order: DensityValue, double, DimValue, then IDimValue, which is
        /// answered with a DimValue rather than this struct. Any other type must be registered in
        /// DimUnitRepository.UnitsByType with a density unit. The value is converted to that unit,
        /// and the type is built through a constructor taking one double, like this struct's own.
        /// Everything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DensityValue))
                return (DensityValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.Density)
                {
                    // this reaches the converter through the implicit DimValue operator.
                    var convValue = DimUnitConverter.Convert(this, dimUnit.Id);
                    return Activator.CreateInstance(conversionType, convValue.Value);
                }
            }
            throw new NotSupportedException();
        }


        /// <summary>
        /// The data-contract serializer uses this private property under the member name Value, so
        /// the contract carries text with its unit rather than a bare number.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing is fixed to the density dimension and the invariant culture, so stored
                // text in any density unit is accepted and converted into micrograms per cubic
                // metre.
                var dimVal = DimValue.Parse(value, Dimension.Density, CultureInfo.InvariantCulture);
                Value = dimVal.ConvertTo((DimUnitId)DensityUnit.MicrogramPerCubicMetre).Value;
            }
        }
    }
}
