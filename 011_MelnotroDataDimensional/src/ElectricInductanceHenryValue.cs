/*
 * A fixed-unit inductance value whose double is always read as henries, because Unit is hard-wired
 * to Henry rather than stored. Comparison, equality, hashing, addition, subtraction and formatting
 * first convert the value implicitly to DimValue. Results come back through the explicit DimValue
 * cast, which checks the dimension and rescales to henries. Parsing, the string constructor and
 * deserialization accept any inductance unit in the text and store the henry equivalent. Implicit
 * conversions to and from ElectricInductanceValue and double let callers mix this type with the
 * general struct and plain numbers.
 */
#region Using Directives

using System;
using System.Diagnostics.Tracing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;
using System.Resources;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

#endregion Using Directives

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductanceHenryValueTypeConverter))]
    public struct ElectricInductanceHenryValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero is 0 H, the same as default(ElectricInductanceHenryValue), because the unit is
        /// never stored.
        /// </summary>
        public static readonly ElectricInductanceHenryValue Zero = new ElectricInductanceHenryValue(0);

        public static implicit operator DimValue(ElectricInductanceHenryValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);
        public static explicit operator ElectricInductanceHenryValue(DimValue value)
        {
            // A DimValue from another dimension is rejected with a message built from
            // Resources.IncompatibleUnits, the offending unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.ElectricInductance) throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));
            // The number is rescaled to henries before it is stored, so a DimValue in any other
            // inductance unit keeps its magnitude but not its unit.
            return new ElectricInductanceHenryValue(value.ConvertTo((DimUnitId)ElectricInductanceUnit.Henry).Value);
        }

        public static implicit operator ElectricInductanceValue(ElectricInductanceHenryValue value) => new ElectricInductanceValue(value.Value, value.Unit);
        /// <summary>
        /// Converting from the general struct rescales to henries, so the source unit is lost.
        /// </summary>
        public static implicit operator ElectricInductanceHenryValue(ElectricInductanceValue value) => new ElectricInductanceHenryValue(value.ConvertTo(ElectricInductanceUnit.Henry).Value);

        public static implicit operator double(ElectricInductanceHenryValue value) => value.Value;
        /// <summary>
        /// A bare double is taken to be henries with no check.
        /// </summary>
        public static implicit operator ElectricInductanceHenryValue(double value) => new ElectricInductanceHenryValue(value);

        /// <summary>
        /// Equality and ordering use DimValue's operators on both sides.
        /// </summary>
        public static bool operator == (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left == (DimValue)right;
        public static bool operator != (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <  (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left <  (DimValue)right;
        public static bool operator <= (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >  (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >= (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negation can work on Value directly because the unit cannot change.
        /// </summary>
        public static ElectricInductanceHenryValue operator - (ElectricInductanceHenryValue dv) => new ElectricInductanceHenryValue(-dv.Value);

        /// <summary>
        /// The sum is formed as a DimValue and cast back, so the checked cast rescales the result
        /// to henries.
        /// </summary>
        public static ElectricInductanceHenryValue operator + (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (ElectricInductanceHenryValue)((DimValue)left + (DimValue)right);
        public static ElectricInductanceHenryValue operator - (ElectricInductanceHenryValue left, ElectricInductanceHenryValue right) => (ElectricInductanceHenryValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number keeps the unit, so the struct is built directly.
        /// </summary>
        public static ElectricInductanceHenryValue operator * (ElectricInductanceHenryValue left, double right) => new ElectricInductanceHenryValue(left.Value * right);
        public static ElectricInductanceHenryValue operator * (double left, ElectricInductanceHenryValue right) => new ElectricInductanceHenryValue(left * right.Value);
        /// <summary>
        /// Multiplying by an arbitrary DimValue can produce another dimension, so the result stays
        /// a DimValue.
        /// </summary>
        public static DimValue                operator * (ElectricInductanceHenryValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// The quotient left.Value / right follows double rules before the checked cast; for
        /// example, 6 H / 3 gives 2 H.
        /// </summary>
        public static ElectricInductanceHenryValue operator / (ElectricInductanceHenryValue left, double right) => (ElectricInductanceHenryValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The number is wrapped as dimensionless so that DimValue division yields the reciprocal
        /// dimension, which is not an inductance and is returned as a DimValue.
        /// </summary>
        public static DimValue                operator / (double left, ElectricInductanceHenryValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue                operator / (ElectricInductanceHenryValue left, DimValue right) => (DimValue)left / right;

        public static bool TryParse(string s, out ElectricInductanceHenryValue dv)
        {
            // The henry unit id is passed as the default unit, as in Parse.
            bool success = DimValue.TryParse(s, ElectricInductanceHenryUnit.Instance.Id, out DimValue d);
            // On failure dv is the default struct, 0 H, and the method returns false instead of
            // throwing.
            if (success) dv = (ElectricInductanceHenryValue)d; else dv = new ElectricInductanceHenryValue();
            return success;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceHenryValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, ElectricInductanceHenryUnit.Instance.Id, out DimValue d);
            if (success) dv = (ElectricInductanceHenryValue)d; else dv = new ElectricInductanceHenryValue();
            return success;
        }

        /// <summary>
        /// Bad text fails inside DimValue.Parse, and text carrying a non-inductance unit fails in
        /// the explicit cast with InvalidCastException.
        /// </summary>
        public static ElectricInductanceHenryValue Parse(string s) => (ElectricInductanceHenryValue)DimValue.Parse(s, ElectricInductanceHenryUnit.Instance.Id);
        public static ElectricInductanceHenryValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricInductanceHenryValue)DimValue.Parse(s, ElectricInductanceHenryUnit.Instance.Id, provider, preferences);

        public ElectricInductanceHenryValue(double value)
        {
            Value = value;
        }

        public ElectricInductanceHenryValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Any inductance unit in the text is accepted and converted to henries; as in Parse,
            // henry is the default unit.
            var dv = DimValue.Parse(s, (DimUnitId)ElectricInductanceUnit.Henry, provider, preferences);

            Value = dv.ConvertTo((DimUnitId)ElectricInductanceUnit.Henry).Value;
        }

        /// <summary>
        /// Value is settable, so this struct is mutable; the constructors and SerValue write it
        /// only after converting to henries.
        /// </summary>
        public double Value { get; set; }
        public ElectricInductanceUnit Unit => ElectricInductanceUnit.Henry;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Unit metadata comes from DimUnitRepository, keyed by the henry unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricInductanceHenryValue Abs() => new ElectricInductanceHenryValue(Math.Abs(Value));

        /// <summary>
        /// Converts the value to standard unit of the dimension.
        /// </summary>
        public ElectricInductanceValue ToStandardUnit()
        {
            // The return converts implicitly to ElectricInductanceValue when the henry unit is
            // flagged standard. Otherwise DimUnitConverter converts to Henry and the result is
            // cast.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductanceUnit.Henry);
        }

        public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit) => (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// A fixed-unit type never switches unit, so preferredSystem is ignored and the value is
        /// returned as it is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue, null included, compares as equal instead of
            // throwing.
            if (!(other is IDimValue)) return 0;

            DimValue dv = new DimValue((IDimValue)other);

            // Here this converts implicitly to DimValue, so DimValue's operators decide the order
            // against the wrapped other value.
            if (this < dv) return -1;
            if (this > dv) return 1;
            return 0;
        }

        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        /// <summary>
        /// The formatting overloads of this struct pass true as the last DimValue argument;
        /// ElectricInductanceValue passes false or omits it.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = default(IDimPreferences)) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Only string, double and ToType conversions are implemented; every other IConvertible
        /// member throws NotSupportedException.
        /// </summary>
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
        /// The raw number in henries is returned.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;


        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricInductanceValue)) return (ElectricInductanceValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            // Fixed-unit types of the same dimension registered in DimUnitRepository.UnitsByType
            // are built by reflection from the value converted to their unit, which requires their
            // constructor to take one double.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricInductance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Any other target type throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data member named "Value" is this private string, so the serialized form is text
        /// holding number and unit, not the bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Deserialization parses with the invariant culture and any inductance unit, then
                // rescales to henries.
                var dv = DimValue.Parse( value, Dimension.ElectricInductance, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricInductanceUnit.Henry).Value;
            }
        }
    }
}
