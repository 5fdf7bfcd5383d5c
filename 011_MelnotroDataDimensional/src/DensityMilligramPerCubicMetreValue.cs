/*
 * Models a density pinned to milligrams per cubic metre as a struct holding just one double; the
 * unit is a constant property and is not stored. Arithmetic, comparison, equality, hashing and
 * formatting widen the value to DimValue and delegate to DimValue, DimUnitConverter or
 * DimUnitRepository. Results that remain densities come back through the explicit DimValue cast,
 * which rejects other dimensions and rescales into milligrams per cubic metre. Serialization
 * stores invariant text, unit included, through the private SerValue property and parses it back
 * on read.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace  Melnotro.Data.Dimensional
{
    /// <summary>
    /// The public Value setter makes this struct mutable, and its default value has Value 0, just
    /// like Zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(DensityMilligramPerCubicMetreValueTypeConverter))]
    public struct DensityMilligramPerCubicMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly DensityMilligramPerCubicMetreValue Zero = new DensityMilligramPerCubicMetreValue(0);

        /// <summary>
        /// No conversion happens here: the number is paired with this type's unit id, so 7 becomes
        /// a DimValue of 7 in milligrams per cubic metre.
        /// </summary>
        public static implicit operator DimValue(DensityMilligramPerCubicMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Every DimValue entering this type passes this check. Any dimension other than density
        /// throws InvalidCastException built from the IncompatibleUnits resource. A density in
        /// another unit is rescaled, so the stored number is in milligrams per cubic metre.
        /// Addition, subtraction, division by a double, TryParse and Parse all rely on this cast.
        /// </summary>
        public static explicit operator DensityMilligramPerCubicMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Density)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Density));
            return new DensityMilligramPerCubicMetreValue(value.ConvertTo((DimUnitId)DensityUnit.MilligramPerCubicMetre).Value);
        }

        /// <summary>
        /// DensityValue stores its own unit, so the number and the unit are handed over unchanged.
        /// </summary>
        public static implicit operator DensityValue(DensityMilligramPerCubicMetreValue value)
        {
            return new DensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This cast is implicit yet may rescale, since the DensityValue is converted to milligrams
        /// per cubic metre before its number is kept.
        /// </summary>
        public static implicit operator DensityMilligramPerCubicMetreValue(DensityValue value)
        {
            return new DensityMilligramPerCubicMetreValue(value.ConvertTo(DensityUnit.MilligramPerCubicMetre).Value);
        }

        /// <summary>
        /// Returns the bare number in milligrams per cubic metre; the unit is lost.
        /// </summary>
        public static implicit operator double(DensityMilligramPerCubicMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double is read as milligrams per cubic metre as it stands, so 0.8 becomes 0.8
        /// without conversion.
        /// </summary>
        public static implicit operator DensityMilligramPerCubicMetreValue(double value)
        {
            return new DensityMilligramPerCubicMetreValue(value);
        }

        /// <summary>
        /// This and the following comparison operators compare the widened DimValue forms, so
        /// DimValue's rules apply instead of a direct comparison of Value.
        /// </summary>
        public static bool operator ==(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Flips the sign of the raw number and keeps the unit.
        /// </summary>
        public static DensityMilligramPerCubicMetreValue operator -(DensityMilligramPerCubicMetreValue dv)
        {
            return new DensityMilligramPerCubicMetreValue(-dv.Value);
        }

        /// <summary>
        /// DimValue performs the addition or subtraction, and the explicit cast brings the result
        /// back into milligrams per cubic metre; 6 - 2.5 yields 3.5.
        /// </summary>
        public static DensityMilligramPerCubicMetreValue operator +(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DensityMilligramPerCubicMetreValue)((DimValue)left + (DimValue)right);
        }

        public static DensityMilligramPerCubicMetreValue operator -(DensityMilligramPerCubicMetreValue left, DensityMilligramPerCubicMetreValue right)
        {
            return (DensityMilligramPerCubicMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling multiplies the raw number directly and skips DimValue: 4 × 2.5 yields 10.
        /// </summary>
        public static DensityMilligramPerCubicMetreValue operator *(DensityMilligramPerCubicMetreValue left, double right)
        {
            return new DensityMilligramPerCubicMetreValue(left.Value * right);
        }

        public static DensityMilligramPerCubicMetreValue operator *(double left, DensityMilligramPerCubicMetreValue right)
        {
            return new DensityMilligramPerCubicMetreValue(left * right.Value);
        }

        /// <summary>
        /// A product or quotient with an arbitrary DimValue may not be a density, so these
        /// operators return a DimValue.
        /// </summary>
        public static DimValue operator *(DensityMilligramPerCubicMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a double goes through a DimValue in this unit and the checked cast, so 9 / 2
        /// yields 4.5.
        /// </summary>
        public static DensityMilligramPerCubicMetreValue operator /(DensityMilligramPerCubicMetreValue left, double right)
        {
            return (DensityMilligramPerCubicMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue before dividing, because the quotient is no
        /// longer a density and DimValue chooses its unit.
        /// </summary>
        public static DimValue operator /(double left, DensityMilligramPerCubicMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DensityMilligramPerCubicMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text without a unit is read as milligrams per cubic metre. A failed parse sets dv to the
        /// default, Value 0. A successful parse still goes through the explicit cast, which throws
        /// InvalidCastException, rather than returning false, for a non-density result.
        /// </summary>
        public static bool TryParse(string s, out DensityMilligramPerCubicMetreValue dv)
        {
            bool result = DimValue.TryParse(s, DensityMilligramPerCubicMetreUnit.Instance.Id, out DimValue tempDv);
            if (result)
                dv = (DensityMilligramPerCubicMetreValue)tempDv;
            else
                dv = new DensityMilligramPerCubicMetreValue();
            return result;
        }

        /// <summary>
        /// Forwards the culture and unit preferences to DimValue.TryParse, whose argument order
        /// differs from the DimValue.Parse call used below.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DensityMilligramPerCubicMetreValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, DensityMilligramPerCubicMetreUnit.Instance.Id, out DimValue tempDv);
            if (result)
                dv = (DensityMilligramPerCubicMetreValue)tempDv;
            else
                dv = new DensityMilligramPerCubicMetreValue();
            return result;
        }

        /// <summary>
        /// Errors in the text surface from DimValue.Parse, and a non-density result throws
        /// InvalidCastException in the cast.
        /// </summary>
        public static DensityMilligramPerCubicMetreValue Parse(string s)
        {
            return (DensityMilligramPerCubicMetreValue)DimValue.Parse(s, DensityMilligramPerCubicMetreUnit.Instance.Id);
        }

        public static DensityMilligramPerCubicMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DensityMilligramPerCubicMetreValue)DimValue.Parse(s, DensityMilligramPerCubicMetreUnit.Instance.Id, provider, preferences);
        }

        public DensityMilligramPerCubicMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this parses with milligrams per cubic metre as the default unit and then
        /// converts, so text in any density unit is accepted and stored as milligrams per cubic
        /// metre.
        /// </summary>
        public DensityMilligramPerCubicMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimVal = DimValue.Parse(s, (DimUnitId)DensityUnit.MilligramPerCubicMetre, provider, preferences);
            Value = dimVal.ConvertTo((DimUnitId)DensityUnit.MilligramPerCubicMetre).Value;
        }

        /// <summary>
        /// This number is the entire state and is always interpreted as milligrams per cubic metre,
        /// since Unit is constant.
        /// </summary>
        public double Value { get; set; }

        public DensityUnit Unit => DensityUnit.MilligramPerCubicMetre;

        /// <summary>
        /// The IDimValue view reports the constant unit as a DimUnitId and as the matching entry in
        /// DimUnitRepository.Units.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DensityMilligramPerCubicMetreValue Abs()
        {
            return new DensityMilligramPerCubicMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// A unit flagged IsStandard by the repository is returned as it is. Otherwise
        /// DimUnitConverter converts the value to kilograms per cubic metre before it is cast to
        /// DensityValue.
        /// </summary>
        public DensityValue ToStandardUnit()
        {
            if ((this as IDimValue).DimUnit.IsStandard)
                return (DensityValue)this;
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DensityUnit.KilogramPerCubicMetre);
        }

        /// <summary>
        /// The caller picks the target density unit; the converter's DimValue result is cast to
        /// DensityValue.
        /// </summary>
        public DensityValue ConvertTo(DensityUnit unit)
        {
            return (DensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only the constant unit is consulted, so the result is the same for every Value.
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
        /// preferredSystem has no effect; the value comes back boxed and still in milligrams per
        /// cubic metre.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, including null, yields 0 as if equal. Otherwise both sides are
        /// widened to DimValue and compared with &lt; and then &gt;, falling back to 0.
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
        /// DimValue.Equals receives obj unchanged and alone decides what counts as equal. Hashing
        /// uses the same DimValue so that equal values share a hash.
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
        /// Each formatting overload delegates to its DimValue counterpart and adds a final true
        /// argument.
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
        /// This invariant text is what SerValue writes out.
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
            // Resolves to ToString(IFormatProvider, IDimPreferences) with preferences left null.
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
            // The provider is not used; the result is the stored number in milligrams per cubic
            // metre.
            return Value;
        }

        /// <summary>
        /// The supported targets are tested in order: DensityValue, double, DimValue, and
        /// IDimValue, which also returns a DimValue. After those, the type must appear in
        /// DimUnitRepository.UnitsByType with a density unit. The value is then converted to that
        /// unit and passed as the single double argument to the type's constructor. Any other
        /// request throws NotSupportedException.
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
                    // this is widened to DimValue implicitly for the converter.
                    var convValue = DimUnitConverter.Convert(this, dimUnit.Id);
                    return Activator.CreateInstance(conversionType, convValue.Value);
                }
            }
            throw new NotSupportedException();
        }


        /// <summary>
        /// Serialized as a member named Value through this private property, so the contract holds
        /// unit-bearing text instead of a plain double.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text is parsed with the invariant culture and the density dimension, so any
                // density unit in the stored text is accepted and converted into milligrams per
                // cubic metre.
                var dimVal = DimValue.Parse(value, Dimension.Density, CultureInfo.InvariantCulture);
                Value = dimVal.ConvertTo((DimUnitId)DensityUnit.MilligramPerCubicMetre).Value;
            }
        }
    }
}
