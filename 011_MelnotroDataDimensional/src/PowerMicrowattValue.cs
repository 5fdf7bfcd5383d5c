/*
 * A power quantity held as one double that is always read as microwatts, since Unit is fixed and
 * only Value is stored. Every way in (explicit cast from DimValue, implicit cast from PowerValue,
 * parsing, the string constructor and deserialization) rescales to microwatts first, while a plain
 * double is taken as microwatts unchanged. Comparison, equality, hashing, sums, differences and
 * formatting lift the value into a microwatt-tagged DimValue and delegate to it. Sums, differences
 * and division by a double come back through the explicit cast.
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
    /// Only SerValue is a DataMember, so under the data contract the struct is written as that one
    /// string and Value itself is not emitted.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PowerMicrowattValueTypeConverter))]
    public struct PowerMicrowattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Equal in content to default(PowerMicrowattValue), since the unit is computed and the
        /// only stored state is a zero Value.
        /// </summary>
        public static readonly PowerMicrowattValue Zero = new(0.0);

        // Implicit / Explicit - from / to DimValue
        public static implicit operator DimValue(PowerMicrowattValue value) => new(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// The dimension check throws InvalidCastException for any non-power unit, with a message
        /// built from Resources.IncompatibleUnits, the source unit and Power.
        /// </summary>
        public static explicit operator PowerMicrowattValue(DimValue value) {
            if (value.DimUnit.Dimension != Dimension.Power){
                throw new InvalidCastException(
                    string.Format(
                        Resources.IncompatibleUnits,
                        value.DimUnit,
                        Dimension.Power));
            }
            // Rescales rather than copying the number: with SI factors, a DimValue of 2 milliwatts
            // becomes Value 2000.
            return new PowerMicrowattValue(value.ConvertTo((DimUnitId)PowerUnit.Microwatt).Value);
        }

        // Implicit - from / to specific type
        public static implicit operator PowerValue(PowerMicrowattValue value) => new(value.Value, value.Unit);

        /// <summary>
        /// A PowerValue of 0.5 watt becomes Value 500000, assuming SI factors in ConvertTo.
        /// </summary>
        public static implicit operator PowerMicrowattValue(PowerValue value) => new(value.ConvertTo(PowerUnit.Microwatt).Value );

        // Implicit - from / to double
        public static implicit operator double(PowerMicrowattValue value) => value.Value;

        /// <summary>
        /// No scaling happens here: the double 3.0 becomes 3 microwatts.
        /// </summary>
        public static implicit operator PowerMicrowattValue(double value) => new(value);

        // ==, !=, <, <=, >, >=

        public static bool operator ==(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left == (DimValue)right;

        /// <summary>
        /// All six comparisons lift both sides into microwatt DimValues, so equality and ordering
        /// follow DimValue's operators rather than a direct double comparison.
        /// </summary>
        public static bool operator !=(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(PowerMicrowattValue left, PowerMicrowattValue right) => (DimValue)left >= (DimValue)right;

        // -, +, -, *, /

        public static PowerMicrowattValue operator -(PowerMicrowattValue dv) => new(-dv.Value);

        /// <summary>
        /// The DimValue result is cast back through the explicit operator, which checks it is still
        /// a power and rescales it to microwatts.
        /// </summary>
        public static PowerMicrowattValue operator +(PowerMicrowattValue left, PowerMicrowattValue right) => (PowerMicrowattValue)((DimValue)left + (DimValue)right);

        public static PowerMicrowattValue operator -(PowerMicrowattValue left, PowerMicrowattValue right) => (PowerMicrowattValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a number stays in this type without a DimValue round trip: 4 µW * 2.5 gives
        /// 10 µW.
        /// </summary>
        public static PowerMicrowattValue operator *(PowerMicrowattValue left, double right) => new(left.Value * right);

        public static PowerMicrowattValue operator *(double left, PowerMicrowattValue right) => new(left * right.Value);

        /// <summary>
        /// Returns a DimValue because the dimension of the product depends on the right operand.
        /// </summary>
        public static DimValue operator *(PowerMicrowattValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Division by zero follows double rules, giving infinity or NaN, and the cast back then
        /// passes the power check unchanged.
        /// </summary>
        public static PowerMicrowattValue operator /(PowerMicrowattValue left, double right) => (PowerMicrowattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number is tagged dimensionless so that DimValue's division works out the unit of the
        /// reciprocal.
        /// </summary>
        public static DimValue operator /(double left, PowerMicrowattValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(PowerMicrowattValue left, DimValue right) => (DimValue)left / right;

        // Parse / TryParse

        public static bool TryParse(string s, out PowerMicrowattValue dv) {
            // Text without a unit is read as microwatts, using the unit id passed here.
            var result = DimValue.TryParse(s, PowerMicrowattUnit.Instance.Id, out var dimValue);
            if (result){
                // This cast can still throw InvalidCastException if DimValue.TryParse succeeds
                // with a unit of another dimension.
                dv = (PowerMicrowattValue)dimValue;
                return result;
            }
            // On failure the out value is a zero microwatt value, the same as Zero.
            dv = default;
            return false;
        }

        /// <summary>
        /// Same as the shorter overload, but provider and preferences are passed through to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerMicrowattValue dv) {
            var result = DimValue.TryParse(s, provider, preferences, PowerMicrowattUnit.Instance.Id, out var dimValue);
            if (result){
                dv = (PowerMicrowattValue)dimValue;
                return result;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Errors from DimValue.Parse propagate; the cast then checks the dimension and rescales.
        /// </summary>
        public static PowerMicrowattValue Parse(string s) => (PowerMicrowattValue)(DimValue.Parse(s, PowerMicrowattUnit.Instance.Id));

        /// <summary>
        /// preferences may be left null; the provider and preferences go to DimValue.Parse
        /// unchanged.
        /// </summary>
        public static PowerMicrowattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (PowerMicrowattValue)(DimValue.Parse(s, PowerMicrowattUnit.Instance.Id, provider, preferences));

        // Constructors
        public PowerMicrowattValue(double value) : this() {
            // Stored as given; the number is taken to be microwatts.
            Value = value;
        }

        /// <summary>
        /// Text may carry any power unit. It is parsed with microwatts as the default unit, as
        /// Parse does, and then rescaled to microwatts.
        /// </summary>
        public PowerMicrowattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this() {
            // Unlike Parse, the result does not go through the explicit cast, so rescaling depends
            // only on DimValue.ConvertTo.
            var dv = DimValue.Parse(s, (DimUnitId)PowerUnit.Microwatt, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)PowerUnit.Microwatt).Value;
        }

        // Properties
        public double Value {get;set;}

        /// <summary>
        /// Computed on each read, so every instance reports microwatts whatever way it was built.
        /// </summary>
        public PowerUnit Unit => PowerUnit.Microwatt;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit ;

        /// <summary>
        /// Looks the unit up in DimUnitRepository.Units by id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        // Methods

        public PowerMicrowattValue Abs() => new(System.Math.Abs(Value));

        public PowerValue ToStandardUnit() {
            // Asks the repository entry for the microwatt unit whether it is the standard unit,
            // and returns the value as it is if so.
            if (((IDimValue)this).DimUnit.IsStandard){
                return (PowerValue)this;
            }
            else{
                // Otherwise it converts to watts: 2500000 µW becomes a PowerValue of 2.5 W.
                return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PowerUnit.Watt);
            }
        }

        /// <summary>
        /// Returns the general PowerValue in the requested unit, for example 1500 µW as 1.5
        /// milliwatts.
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit) => (PowerValue)DimUnitConverter.Convert((DimValue)this,(DimUnitId)unit);

        /// <summary>
        /// Whether the conversion is possible is decided by DimUnitConverter for the microwatt unit
        /// id and the target id.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// Returns the value unchanged, so the preferred unit system never moves it out of
        /// microwatts.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        // IComparable

        public int CompareTo(object other) {
            // Any argument that is not an IDimValue, null included, compares as equal (0) instead
            // of throwing.
            if (other is not IDimValue){
                return 0;
            }
            // The other value keeps its own unit, so cross-unit comparison is left to DimValue's
            // operators.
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
        /// Equality and hashing both go through the same microwatt DimValue, which keeps them
        /// consistent with each other.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        // ToString

        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        /// <summary>
        /// The literal true is preventUnitConversion, as in the other overloads, so the text stays
        /// in microwatts.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// This is the form SerValue writes when serializing.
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
        /// Goes to the ToString(provider, preferences) overload with preferences left null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Returns the raw microwatt number, not watts: 2500 µW gives 2500.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Checked in order: PowerValue, double, DimValue, IDimValue (answered with a boxed
        /// DimValue), then any power-unit type registered in DimUnitRepository.UnitsByType.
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
            // A registered type of another dimension fails this test and falls through to the
            // exception below.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
                dimUnit.Dimension == Dimension.Power)
            {
                var convertedValue = DimUnitConverter.Convert((DimValue)this, dimUnit.Id);
                // The value is converted into that type's unit and passed to its constructor that
                // takes one double.
                return Activator.CreateInstance(conversionType, convertedValue.Value);
            }
            
            // Reached for every type not matched above.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Written under the data member name "Value" as the invariant string from
        /// ToInvariantAsIsString.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue {
            get => ToInvariantAsIsString();
            set {
                // Reads the string in the invariant culture as a power of any unit, then rescales
                // it to microwatts before storing it.
                var dv = DimValue.Parse(value, Dimension.Power, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)PowerUnit.Microwatt).Value;
            }
        }
    }
}
