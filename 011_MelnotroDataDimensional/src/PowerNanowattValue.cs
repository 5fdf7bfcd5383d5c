/*
 * Holds power as a single double that always means nanowatts, because the unit is fixed and only
 * Value is kept. Casts from DimValue and PowerValue, parsing, the string constructor and
 * deserialization all rescale to nanowatts, while a raw double is taken as nanowatts with no
 * scaling. Equality, ordering, hashing, addition, subtraction and text output turn the value into
 * a nanowatt-tagged DimValue and let it do the work. Sums, differences and division by a double
 * come back through the explicit cast.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only SerValue is a DataMember, so the data contract writes a single string and not Value
    /// itself.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PowerNanowattValueTypeConverter))]
    public struct PowerNanowattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Has the same content as default(PowerNanowattValue), since a zero Value is the whole
        /// stored state.
        /// </summary>
        public static readonly PowerNanowattValue Zero = new(0.0);

        // Implicit / Explicit - from / to DimValue
        public static implicit operator DimValue(PowerNanowattValue value) => new(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Any non-power DimValue raises InvalidCastException, with text from
        /// Resources.IncompatibleUnits naming the source unit and Power.
        /// </summary>
        public static explicit operator PowerNanowattValue(DimValue value) {
            if (value.DimUnit.Dimension != Dimension.Power){
                throw new InvalidCastException(
                    string.Format(
                        Resources.IncompatibleUnits,
                        value.DimUnit,
                        Dimension.Power));
            }
            // With SI factors, a DimValue of 2 microwatts is stored as Value 2000.
            return new PowerNanowattValue(value.ConvertTo((DimUnitId)PowerUnit.Nanowatt).Value);
        }

        // Implicit - from / to specific type
        public static implicit operator PowerValue(PowerNanowattValue value) => new(value.Value, value.Unit);

        /// <summary>
        /// Assuming SI factors in ConvertTo, 0.5 watt becomes Value 500000000.
        /// </summary>
        public static implicit operator PowerNanowattValue(PowerValue value) => new(value.ConvertTo(PowerUnit.Nanowatt).Value );

        // Implicit - from / to double
        public static implicit operator double(PowerNanowattValue value) => value.Value;

        /// <summary>
        /// No conversion here: the double 7.0 becomes 7 nanowatts.
        /// </summary>
        public static implicit operator PowerNanowattValue(double value) => new(value);

        // ==, !=, <, <=, >, >=

        public static bool operator ==(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left == (DimValue)right;

        /// <summary>
        /// Every comparison operator lifts both sides into nanowatt DimValues, so results follow
        /// DimValue's operators rather than a plain double comparison.
        /// </summary>
        public static bool operator !=(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(PowerNanowattValue left, PowerNanowattValue right) => (DimValue)left >= (DimValue)right;

        // -, +, -, *, /

        public static PowerNanowattValue operator -(PowerNanowattValue dv) => new(-dv.Value);

        /// <summary>
        /// The DimValue sum goes back through the explicit cast, which checks the power dimension
        /// and rescales to nanowatts.
        /// </summary>
        public static PowerNanowattValue operator +(PowerNanowattValue left, PowerNanowattValue right) => (PowerNanowattValue)((DimValue)left + (DimValue)right);

        public static PowerNanowattValue operator -(PowerNanowattValue left, PowerNanowattValue right) => (PowerNanowattValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Stays in nanowatts without DimValue: 6 nW * 0.5 gives 3 nW.
        /// </summary>
        public static PowerNanowattValue operator *(PowerNanowattValue left, double right) => new(left.Value * right);

        public static PowerNanowattValue operator *(double left, PowerNanowattValue right) => new(left * right.Value);

        /// <summary>
        /// Yields a DimValue because the right operand sets the dimension of the product.
        /// </summary>
        public static DimValue operator *(PowerNanowattValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// A zero divisor gives infinity or NaN by double rules, which the cast back then accepts
        /// as a power.
        /// </summary>
        public static PowerNanowattValue operator /(PowerNanowattValue left, double right) => (PowerNanowattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number is tagged dimensionless so that DimValue's division can form the unit of the
        /// inverse.
        /// </summary>
        public static DimValue operator /(double left, PowerNanowattValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(PowerNanowattValue left, DimValue right) => (DimValue)left / right;

        // Parse / TryParse

        public static bool TryParse(string s, out PowerNanowattValue dv) {
            // A string with no unit is read as nanowatts, using the unit id passed here.
            var result = DimValue.TryParse(s, PowerNanowattUnit.Instance.Id, out var dimValue);
            if (result){
                // May still throw InvalidCastException if DimValue.TryParse succeeds with a unit
                // that is not a power.
                dv = (PowerNanowattValue)dimValue;
                return result;
            }
            // A failed parse leaves dv as zero nanowatts.
            dv = default;
            return false;
        }

        /// <summary>
        /// Like the overload above, with provider and preferences passed on to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerNanowattValue dv) {
            var result = DimValue.TryParse(s, provider, preferences, PowerNanowattUnit.Instance.Id, out var dimValue);
            if (result){
                dv = (PowerNanowattValue)dimValue;
                return result;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Exceptions from DimValue.Parse pass straight to the caller; the cast checks the
        /// dimension and rescales.
        /// </summary>
        public static PowerNanowattValue Parse(string s) => (PowerNanowattValue)(DimValue.Parse(s, PowerNanowattUnit.Instance.Id));

        /// <summary>
        /// The provider and preferences reach DimValue.Parse unchanged, and preferences may be
        /// null.
        /// </summary>
        public static PowerNanowattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (PowerNanowattValue)(DimValue.Parse(s, PowerNanowattUnit.Instance.Id, provider, preferences));

        // Constructors
        public PowerNanowattValue(double value) : this() {
            // Stored unscaled; the caller's number is treated as nanowatts.
            Value = value;
        }

        /// <summary>
        /// Text may carry any power unit, nanowatts by default. It is rescaled to nanowatts
        /// after parsing.
        /// </summary>
        public PowerNanowattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this() {
            // The result skips the explicit cast used by Parse, so rescaling depends only on
            // DimValue.ConvertTo.
            var dv = DimValue.Parse(s, (DimUnitId)PowerUnit.Nanowatt, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)PowerUnit.Nanowatt).Value;
        }

        // Properties
        public double Value {get;set;}

        /// <summary>
        /// Derived, not stored, so each instance reports nanowatts regardless of its origin.
        /// </summary>
        public PowerUnit Unit => PowerUnit.Nanowatt;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit ;

        /// <summary>
        /// Resolved through DimUnitRepository.Units on each read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        // Methods

        public PowerNanowattValue Abs() => new(System.Math.Abs(Value));

        public PowerValue ToStandardUnit() {
            // If the repository marks the nanowatt unit as standard, the value is returned as it
            // is.
            if (((IDimValue)this).DimUnit.IsStandard){
                return (PowerValue)this;
            }
            else{
                // Otherwise it becomes watts: 2500000000 nW gives a PowerValue of 2.5 W.
                return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PowerUnit.Watt);
            }
        }

        /// <summary>
        /// Gives a general PowerValue in the requested unit, for example 4000 nW as 4 microwatts.
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit) => (PowerValue)DimUnitConverter.Convert((DimValue)this,(DimUnitId)unit);

        /// <summary>
        /// DimUnitConverter decides whether the nanowatt unit id can be converted to the given id.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// Returns itself, so the preferred unit system never changes the nanowatt unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        // IComparable

        public int CompareTo(object other) {
            // Null and any non-IDimValue argument give 0, that is equal, instead of an exception.
            if (other is not IDimValue){
                return 0;
            }
            // The other operand keeps its unit; handling mixed units is left to DimValue's
            // comparison operators.
            var otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue) {
                return -1;
            }
            else if ((DimValue)this > otherValue) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Hashing uses the same DimValue as Equals, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        // ToString

        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        /// <summary>
        /// The final true is preventUnitConversion, as in the other overloads, so output stays in
        /// nanowatts.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// The invariant string that SerValue emits.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        // IConvertible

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
        /// <summary>
        /// Calls ToString(provider, preferences) with preferences null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Returns the nanowatt number as it is: 750 nW gives 750.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Tested in order: PowerValue, double, DimValue, IDimValue (returned as a boxed DimValue),
        /// then any power-unit type found in DimUnitRepository.UnitsByType.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(PowerValue))
            {
                return (PowerValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // A registered type whose unit is not a power fails here and reaches the final throw.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
                dimUnit.Dimension == Dimension.Power)
            {
                var convertedValue = DimUnitConverter.Convert((DimValue)this, dimUnit.Id);
                // The converted number is handed to that type's single-double constructor.
                return Activator.CreateInstance(conversionType, convertedValue.Value);
            }
            
            // Thrown for every conversion type not handled above.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialized under the name "Value" as the invariant string from ToInvariantAsIsString.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue {
            get => ToInvariantAsIsString();
            set {
                // Parses any power unit in the invariant culture, then rescales to nanowatts
                // before storing.
                var dv = DimValue.Parse(value, Dimension.Power, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)PowerUnit.Nanowatt).Value;
            }
        }
    }
}
