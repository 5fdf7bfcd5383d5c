/*
 * Represents a magnetic field intensity fixed in femtoamperes per metre: only the number is
 * stored, and Unit always returns that unit. Most operations cast the struct to the general
 * DimValue (number plus unit id) and delegate comparison, arithmetic, equality, hashing and
 * formatting to it, casting back where a typed result is needed. The explicit cast back checks the
 * dimension and converts the number into femtoamperes per metre, so results expressed in another
 * magnetic field intensity unit are rescaled. Parsing and data-contract deserialization take the
 * same route: text becomes a DimValue, which is then converted into this unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional {
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticFieldIntensityFemtoamperePerMetreValueTypeConverter))]
    public struct MagneticFieldIntensityFemtoamperePerMetreValue: IDimValue, IComparable, IFormattable, IConvertible {

        /// <summary>
        /// Pairs the stored number with this struct's fixed unit id. Nearly every other member goes
        /// through this conversion, so the struct itself never holds a unit.
        /// </summary>
        public static implicit operator DimValue(MagneticFieldIntensityFemtoamperePerMetreValue value) {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException when the source belongs to another dimension. Otherwise the
        /// number is converted into femtoamperes per metre, so a source in ampere per metre or any
        /// other magnetic field intensity unit arrives rescaled, not copied.
        /// </summary>
        public static explicit operator MagneticFieldIntensityFemtoamperePerMetreValue(DimValue value) {

            if (value.DimUnit.Dimension != Dimension.MagneticFieldIntensity)
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFieldIntensity));

            return new MagneticFieldIntensityFemtoamperePerMetreValue(value.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.FemtoamperePerMetre).Value);

        }

        public static implicit operator MagneticFieldIntensityValue(MagneticFieldIntensityFemtoamperePerMetreValue value) {
            return new MagneticFieldIntensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this direction converts: whatever unit the general value carries, its
        /// number is rescaled into femtoamperes per metre before being stored.
        /// </summary>
        public static implicit operator  MagneticFieldIntensityFemtoamperePerMetreValue(MagneticFieldIntensityValue value) {
           return new MagneticFieldIntensityFemtoamperePerMetreValue(value.ConvertTo(MagneticFieldIntensityUnit.FemtoamperePerMetre).Value);
        }

        /// <summary>
        /// Drops the unit: the result is the raw femtoampere-per-metre number, so the scale is not
        /// carried through a double.
        /// </summary>
        public static implicit operator Double(MagneticFieldIntensityFemtoamperePerMetreValue value) {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in femtoamperes per metre; assigning 5.0 yields 5 fA/m with
        /// no conversion.
        /// </summary>
        public static implicit operator MagneticFieldIntensityFemtoamperePerMetreValue(Double value) {
            return new MagneticFieldIntensityFemtoamperePerMetreValue(value);
        }

        /// <summary>
        /// Both operands share one unit, yet equality and ordering are still decided by DimValue's
        /// operators.
        /// </summary>
        public static Boolean operator == (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left == (DimValue)right;
        }

        public static Boolean operator != (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left != (DimValue)right;
        }

        public static Boolean operator < (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left < (DimValue)right;
        }

        public static Boolean operator <= (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left <= (DimValue)right;
        }

        public static Boolean operator > (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left > (DimValue)right;
        }

        public static Boolean operator >= (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the number directly: 4 fA/m becomes -4 fA/m without a round trip
        /// through DimValue.
        /// </summary>
        public static MagneticFieldIntensityFemtoamperePerMetreValue operator - (MagneticFieldIntensityFemtoamperePerMetreValue dv) {
            return new MagneticFieldIntensityFemtoamperePerMetreValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run through DimValue arithmetic, then the explicit cast, which
        /// re-checks the dimension and converts the sum back into femtoamperes per metre.
        /// </summary>
        public static MagneticFieldIntensityFemtoamperePerMetreValue operator + (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (MagneticFieldIntensityFemtoamperePerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static MagneticFieldIntensityFemtoamperePerMetreValue operator - (MagneticFieldIntensityFemtoamperePerMetreValue left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return (MagneticFieldIntensityFemtoamperePerMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain factor stays in this unit and skips DimValue: 3 fA/m times 2 gives 6
        /// fA/m.
        /// </summary>
        public static MagneticFieldIntensityFemtoamperePerMetreValue operator * (MagneticFieldIntensityFemtoamperePerMetreValue left, Double right) {
            return new MagneticFieldIntensityFemtoamperePerMetreValue(left.Value * right);
        }

        public static MagneticFieldIntensityFemtoamperePerMetreValue operator * (Double left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return new MagneticFieldIntensityFemtoamperePerMetreValue(left * right.Value);
		}

        public static DimValue operator * (MagneticFieldIntensityFemtoamperePerMetreValue left, DimValue right) {
            return (DimValue)left * right;
		}

        /// <summary>
        /// Unlike multiplication, this goes through a DimValue and the checked cast back. For
        /// example, 6 fA/m divided by 2 gives 3 fA/m, and a zero divisor yields infinity or NaN by
        /// double rules.
        /// </summary>
        public static MagneticFieldIntensityFemtoamperePerMetreValue operator / (MagneticFieldIntensityFemtoamperePerMetreValue left, Double right) {
            return (MagneticFieldIntensityFemtoamperePerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The double is wrapped as a dimensionless quantity, so the quotient's unit and dimension
        /// are left to DimValue division and the result stays a general DimValue.
        /// </summary>
        public static DimValue operator / (Double left, MagneticFieldIntensityFemtoamperePerMetreValue right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator / (MagneticFieldIntensityFemtoamperePerMetreValue left, DimValue right) {
            return (DimValue)left / right;
        }

         public static readonly MagneticFieldIntensityFemtoamperePerMetreValue Zero = new MagneticFieldIntensityFemtoamperePerMetreValue(0.0);

        /// <summary>
        /// The femtoampere unit id is passed to DimValue.TryParse alongside the text. On success
        /// the explicit cast converts into this unit; if the parsed value has another dimension,
        /// that cast throws InvalidCastException rather than returning false.
        /// </summary>
        public static Boolean TryParse(String s, out MagneticFieldIntensityFemtoamperePerMetreValue dv) {

            Boolean result = DimValue.TryParse(s, MagneticFieldIntensityFemtoamperePerMetreUnit.Instance.Id, out DimValue v2);
            if (result) {
                dv = (MagneticFieldIntensityFemtoamperePerMetreValue)v2;
            } else {
                dv = default(MagneticFieldIntensityFemtoamperePerMetreValue);
            }

            return result;

        }

        public static Boolean TryParse(String s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityFemtoamperePerMetreValue dv) {

            Boolean result = DimValue.TryParse(s, provider, preferences, MagneticFieldIntensityFemtoamperePerMetreUnit.Instance.Id, out DimValue v2);
            if (result) {
                dv = (MagneticFieldIntensityFemtoamperePerMetreValue)v2;
            } else {
                dv = default(MagneticFieldIntensityFemtoamperePerMetreValue);
            }

            return result;

        }

        /// <summary>
        /// Parse failures surface as whatever DimValue.Parse throws; a successful parse then passes
        /// through the checked cast into femtoamperes per metre.
        /// </summary>
        public static MagneticFieldIntensityFemtoamperePerMetreValue Parse(String s) {
             return (MagneticFieldIntensityFemtoamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityFemtoamperePerMetreUnit.Instance.Id);
        }

        public static MagneticFieldIntensityFemtoamperePerMetreValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null) {
             return (MagneticFieldIntensityFemtoamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityFemtoamperePerMetreUnit.Instance.Id, provider, preferences);
        }

        public MagneticFieldIntensityFemtoamperePerMetreValue(Double value) {
            Value = value;
        }

        /// <summary>
        /// Whatever unit the text names is converted into femtoamperes per metre.
        /// </summary>
        public MagneticFieldIntensityFemtoamperePerMetreValue(String s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            // The femtoampere unit id is handed to DimValue.Parse together with the text, the same
            // id the static Parse methods pass.
            var dv = DimValue.Parse(s, (DimUnitId)MagneticFieldIntensityUnit.FemtoamperePerMetre, provider, preferences);
            Value = ((DimValue)dv).ConvertTo((DimUnitId)MagneticFieldIntensityUnit.FemtoamperePerMetre).Value;
        }

        /// <summary>
        /// Value is the only state. Its public setter makes the struct mutable, and any double, NaN
        /// and infinity included, is accepted.
        /// </summary>
        public Double Value {
            get; set;
        }

        public MagneticFieldIntensityUnit Unit {
            get {
                return MagneticFieldIntensityUnit.FemtoamperePerMetre;
            }
        }

        /// <summary>
        /// Data-contract serialization writes this string under the member name Value instead of
        /// the raw double, so the unit travels with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private String SerValue {
            get {
                return ToInvariantAsIsString();
            }
            set {
                // Reading parses the text against the magnetic field intensity dimension with the
                // invariant culture, then converts. A value written in another unit of this
                // dimension therefore loads rescaled into femtoamperes per metre.
                var tempValue = DimValue.Parse(value, Dimension.MagneticFieldIntensity, CultureInfo.InvariantCulture, null);
                Value = tempValue.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.FemtoamperePerMetre).Value;
            }
        }

        DimUnitId IDimValue.DimUnitId {
            get {
                return (DimUnitId)this.Unit;
            }
        }

        IDimUnit IDimValue.DimUnit {
            get {
                return DimUnitRepository.Units[(DimUnitId)this.Unit];
            }
        }

        public MagneticFieldIntensityFemtoamperePerMetreValue Abs() {
            return new MagneticFieldIntensityFemtoamperePerMetreValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Returns the value unchanged when the femtoampere unit is flagged standard; otherwise it
        /// is converted into ampere per metre. Either way the result is the general
        /// MagneticFieldIntensityValue.
        /// </summary>
        public MagneticFieldIntensityValue ToStandardUnit() {
            return ((IDimValue)this).DimUnit.IsStandard ? (MagneticFieldIntensityValue)this : (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFieldIntensityUnit.AmperePerMetre);
        }

        public MagneticFieldIntensityValue ConvertTo(MagneticFieldIntensityUnit unit) {
            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public Boolean CanConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Ignores the preferred system and returns this value boxed, so the femtoampere unit is
        /// kept.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as equal and returns 0 rather
        /// than throwing. Otherwise the other value is wrapped in a DimValue and tested with &lt;
        /// and then &gt;; if neither holds, 0 is returned.
        /// </summary>
        public Int32 CompareTo(Object other) {
            if (!(other is IDimValue))
                return 0;

            var t = new DimValue((IDimValue)other);
            if ((DimValue)this < t)
                return -1;

            if ((DimValue)this > t)
                return +1;

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the DimValue form of this value, so the two stay
        /// consistent.
        /// </summary>
        public override Boolean Equals(Object obj) {
            return ((DimValue)this).Equals(obj);
        }

        public override Int32 GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

        public override String ToString() {
            return ((DimValue)this).ToString(true);
        }

        public String ToString(IFormatProvider provider, IDimPreferences preferences = null) {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public String ToString(String format) {
            return ((DimValue)this).ToString(format, true);
        }

        public String ToString(String format, IFormatProvider provider) {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public String ToString(String format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public String ToInvariantAsIsString() {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode() {
            return TypeCode.Object;
        }

        Boolean IConvertible.ToBoolean(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Byte IConvertible.ToByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Char IConvertible.ToChar(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Decimal IConvertible.ToDecimal(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Int16 IConvertible.ToInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        String IConvertible.ToString(IFormatProvider provider) {
            return this.ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gives the stored femtoampere-per-metre number unscaled; ToType uses it for double
        /// targets.
        /// </summary>
        Double IConvertible.ToDouble(IFormatProvider provider) {
            return this.Value;
        }

        /// <summary>
        /// Targets are checked in order. The general magnetic field intensity type keeps the number
        /// and unit, double gets the raw number, and DimValue or IDimValue gets a DimValue.
        /// </summary>
        Object IConvertible.ToType(Type conversionType, IFormatProvider provider) {

            if (conversionType == typeof(MagneticFieldIntensityValue)) {
                return (MagneticFieldIntensityValue)this;
            } else if (conversionType == typeof(Double)) {
                return ((IConvertible)this).ToDouble(provider);
            } else if (conversionType == typeof(DimValue)) {
                return (DimValue)this;
            } else if (conversionType == typeof(IDimValue)) {
                return (DimValue)this;
            } else {

                // Other target types are looked up in DimUnitRepository.UnitsByType. If such a
                // type is registered with this dimension, the number is converted into its unit
                // and passed to a constructor taking one Double, which the picoampere-per-metre
                // struct has.
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.MagneticFieldIntensity)
                    return Activator.CreateInstance(conversionType, new Object[] { DimUnitConverter.Convert((DimValue)this, unit.Id).Value });

            }

            throw new NotSupportedException();

        }

   }

}
