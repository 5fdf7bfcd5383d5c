/*
 * Holds a gravitational-force magnitude whose unit is fixed at gram-force: only the double Value
 * is stored, and Unit always reports GramForce. Incoming values, whether parsed text, a general
 * DimValue or a GravitationalForceValue in some other unit, are converted to gram-force before
 * being stored. Comparisons, addition, subtraction, equality, hashing and formatting are handed to
 * DimValue by first converting this struct implicitly, so this type and DimValue follow the same
 * rules. Data-contract serialization goes through the private string property SerValue, and
 * IConvertible exposes the raw double and conversions to related force types.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A value type pinned to the gram-force unit, so copies never share state and default(...) is
    /// a valid zero gram-force.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(GravitationalForceGramForceValueTypeConverter))]
    public struct GravitationalForceGramForceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Shared read-only zero, equal in content to default(GravitationalForceGramForceValue).
        /// </summary>
        public static readonly GravitationalForceGramForceValue Zero = new GravitationalForceGramForceValue(0);

        /// <summary>
        /// Stores the number as-is; the caller must already have it in gram-force, since no
        /// conversion happens here.
        /// </summary>
        public GravitationalForceGramForceValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with GramForce passed as the unit argument, then converts the result to
        /// gram-force, so text written in another gravitational-force unit still ends up stored as
        /// a gram-force magnitude. Parse errors surface from DimValue.Parse as exceptions.
        /// </summary>
        public GravitationalForceGramForceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)GravitationalForceUnit.GramForce, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId) GravitationalForceUnit.GramForce).Value;
        }

        /// <summary>
        /// The only stored state; its setter lets callers change the magnitude in place without
        /// touching the unit.
        /// </summary>
        public double Value { get; set; }

        public GravitationalForceUnit Unit
        {
            get { return GravitationalForceUnit.GramForce; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit descriptor in the shared repository on each call rather than
            // caching it in the struct.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Exposed to the data contract under the name "Value" as text, so the serialized form
        /// carries the unit string produced by ToInvariantAsIsString rather than a bare number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reads with the invariant culture and only requires the gravitational-force
                // dimension, so stored text in any unit of that dimension is accepted and
                // converted back to gram-force.
                var dimValue = DimValue.Parse(value, Dimension.GravitationalForce, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId) GravitationalForceUnit.GramForce).Value;
            }
        }

        public static implicit operator DimValue(GravitationalForceGramForceValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: any DimValue outside the gravitational-force dimension
        /// throws InvalidCastException with the incompatible-units message, while one in a matching
        /// unit is converted to gram-force.
        /// </summary>
        public static explicit operator GravitationalForceGramForceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.GravitationalForce)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.GravitationalForce));

            return new GravitationalForceGramForceValue(value.ConvertTo((DimUnitId) GravitationalForceUnit.GramForce).Value);
        }

        public static implicit operator GravitationalForceValue(GravitationalForceGramForceValue value)
        {
            return new GravitationalForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: a GravitationalForceValue in kilogram-force, for
        /// example, is rescaled to gram-force rather than having its number copied.
        /// </summary>
        public static implicit operator GravitationalForceGramForceValue(GravitationalForceValue value)
        {
            return new GravitationalForceGramForceValue(value.ConvertTo(GravitationalForceUnit.GramForce).Value);
        }

        public static implicit operator double(GravitationalForceGramForceValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double becomes a gram-force value with no unit check, so 9.5 turns into 9.5
        /// gram-force.
        /// </summary>
        public static implicit operator GravitationalForceGramForceValue(double value)
        {
            return new GravitationalForceGramForceValue(value);
        }

        public static bool operator ==(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            // The right operand is implicitly widened to DimValue too, so the comparison uses
            // DimValue's own equality.
            return (DimValue) left == right;
        }

        public static bool operator !=(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (DimValue) left != right;
        }

        public static bool operator <(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (DimValue) left < right;
        }

        public static bool operator <=(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (DimValue) left <= right;
        }

        public static bool operator >(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (DimValue) left > right;
        }

        public static bool operator >=(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (DimValue) left >= right;
        }

        /// <summary>
        /// Negation stays in this type directly: -4 gram-force becomes a Value of -4.
        /// </summary>
        public static GravitationalForceGramForceValue operator -(GravitationalForceGramForceValue dv)
        {
            return new GravitationalForceGramForceValue(-dv.Value);
        }

        public static GravitationalForceGramForceValue operator +(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            // Addition and subtraction run through DimValue and come back through the explicit
            // cast, which re-checks the dimension and converts to gram-force.
            return (GravitationalForceGramForceValue) ((DimValue) left + (DimValue) right);
        }

        public static GravitationalForceGramForceValue operator -(GravitationalForceGramForceValue left, GravitationalForceGramForceValue right)
        {
            return (GravitationalForceGramForceValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling by a plain double stays in gram-force: 5 gram-force times 2 gives a Value of 10.
        /// </summary>
        public static GravitationalForceGramForceValue operator *(GravitationalForceGramForceValue left, double right)
        {
            return new GravitationalForceGramForceValue(left.Value * right);
        }

        public static GravitationalForceGramForceValue operator *(double left, GravitationalForceGramForceValue right)
        {
            return new GravitationalForceGramForceValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result is left as
        /// a general DimValue.
        /// </summary>
        public static DimValue operator *(GravitationalForceGramForceValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static GravitationalForceGramForceValue operator /(GravitationalForceGramForceValue left, double right)
        {
            // The quotient is wrapped in a gram-force DimValue and cast back: 6 gram-force divided
            // by 2 gives 3; dividing by zero follows double rules and yields infinity or NaN.
            return (GravitationalForceGramForceValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, GravitationalForceGramForceValue right)
        {
            // The double numerator is treated as a dimensionless quantity, so the result has the
            // inverse dimension and stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        public static DimValue operator /(GravitationalForceGramForceValue left, DimValue right)
        {
            return (DimValue) left/right;
        }

        /// <summary>
        /// Uses the gram-force unit's id as the unit argument for parsing and converts a successful
        /// result through the explicit cast.
        /// </summary>
        public static bool TryParse(string s, out GravitationalForceGramForceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, GravitationalForceGramForceUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (GravitationalForceGramForceValue) dimValue;
                return result;
            }
            // On failure the out value is the default struct, which is zero gram-force, and false
            // is returned.
            dv = new GravitationalForceGramForceValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out GravitationalForceGramForceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, GravitationalForceGramForceUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (GravitationalForceGramForceValue) dimValue;
                return result;
            }
            dv = new GravitationalForceGramForceValue();
            return result;
        }

        public static GravitationalForceGramForceValue Parse(string s)
        {
            return (GravitationalForceGramForceValue) DimValue.Parse(s, GravitationalForceGramForceUnit.Instance.Id);
        }

        public static GravitationalForceGramForceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (GravitationalForceGramForceValue) DimValue.Parse(s, GravitationalForceGramForceUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Keeps the unit and drops the sign: -3 gram-force becomes 3.
        /// </summary>
        public GravitationalForceGramForceValue Abs()
        {
            return new GravitationalForceGramForceValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this unchanged if the repository marks gram-force as standard; otherwise
        /// converts to kilogram-force and casts the converter's result.
        /// </summary>
        public GravitationalForceValue ToStandardUnit()
        {
            if (((IDimValue) this).DimUnit.IsStandard)
                return this;

            return (GravitationalForceValue) DimUnitConverter.Convert(this, (DimUnitId) GravitationalForceUnit.KilogramForce);
        }

        public GravitationalForceValue ConvertTo(GravitationalForceUnit unit)
        {
            return (GravitationalForceValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Asks the converter whether gram-force can be turned into the requested unit, without
            // converting anything.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Ignores the preferred unit system and always returns this value in gram-force.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) instead of
            // throwing.
            if (!(other is IDimValue))
                return 0;

            // Wraps the other value in a DimValue so that the < and > checks use DimValue's
            // comparison operators.
            var otherValue = new DimValue((IDimValue) other);
            if ((DimValue) this < otherValue)
                return -1;
            if ((DimValue) this > otherValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Both Equals and GetHashCode delegate to the DimValue form of this value, which keeps
            // them consistent with each other.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Each ToString overload widens to DimValue and passes true as its final argument.
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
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

        /// <summary>
        /// Passes null preferences; the cast selects the overload that takes IDimPreferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider, (IDimPreferences) null);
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
            // Returns the raw gram-force number with no unit conversion.
            return Value;
        }

        /// <summary>
        /// Checks known target types in order: GravitationalForceValue, double, then DimValue, with
        /// IDimValue also answered by a boxed DimValue.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(GravitationalForceValue))
                return (GravitationalForceValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;

            IDimUnit dimUnit;
            // For any other type registered in UnitsByType under the gravitational-force
            // dimension, converts to that unit and builds the type through a constructor taking
            // one double, such as the matching struct for another force unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.GravitationalForce)
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, dimUnit.Id).Value});

            // Targets that are not registered, or are registered under another dimension, end
            // here.
            throw new NotSupportedException();
        }
    }
}
