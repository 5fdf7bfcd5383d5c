/*
 * Holds a gravitational-force magnitude whose unit is fixed at pound-force: the struct stores only
 * a double, and Unit always returns PoundForce. Any input arriving in another gravitational-force
 * unit, whether from parsing, from a DimValue or from a GravitationalForceValue, is converted to
 * pound-force first. Comparison, equality, hashing, addition, subtraction and text output widen
 * the struct to DimValue and use its operators and methods. Serialization writes and reads the
 * private string SerValue, and IConvertible gives the raw double or builds other
 * gravitational-force types.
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
    /// Because this is a struct, default(...) already means zero pound-force and assignment copies
    /// the whole value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(GravitationalForcePoundForceValueTypeConverter))]
    public struct GravitationalForcePoundForceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Read-only zero shared by callers; same content as a default-constructed value.
        /// </summary>
        public static readonly GravitationalForcePoundForceValue Zero = new GravitationalForcePoundForceValue(0);

        /// <summary>
        /// Takes the number as pound-force without converting it.
        /// </summary>
        public GravitationalForcePoundForceValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parsing passes PoundForce as the unit argument and then converts the parsed value to
        /// pound-force, so text in, say, gram-force is rescaled before it is stored. Failures come
        /// out of DimValue.Parse as exceptions.
        /// </summary>
        public GravitationalForcePoundForceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)GravitationalForceUnit.PoundForce, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId) GravitationalForceUnit.PoundForce).Value;
        }

        /// <summary>
        /// The struct's only state; setting it changes the magnitude while the unit stays
        /// pound-force.
        /// </summary>
        public double Value { get; set; }

        public GravitationalForceUnit Unit
        {
            get { return GravitationalForceUnit.PoundForce; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Fetched from the unit repository each time it is read; nothing is cached in the
            // struct.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Serialized under the contract name "Value" as a string, so the number is written with
        /// its unit text from ToInvariantAsIsString.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Accepts any unit of the gravitational-force dimension in invariant-culture text
                // and converts it to pound-force, so serialized data in another unit still loads.
                var dimValue = DimValue.Parse(value, Dimension.GravitationalForce, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId) GravitationalForceUnit.PoundForce).Value;
            }
        }

        public static implicit operator DimValue(GravitationalForcePoundForceValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException when the DimValue has a different dimension; otherwise
        /// converts it to pound-force.
        /// </summary>
        public static explicit operator GravitationalForcePoundForceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.GravitationalForce)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.GravitationalForce));

            return new GravitationalForcePoundForceValue(value.ConvertTo((DimUnitId) GravitationalForceUnit.PoundForce).Value);
        }

        public static implicit operator GravitationalForceValue(GravitationalForcePoundForceValue value)
        {
            return new GravitationalForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts as well as casts: a GravitationalForceValue in another unit is rescaled to
        /// pound-force.
        /// </summary>
        public static implicit operator GravitationalForcePoundForceValue(GravitationalForceValue value)
        {
            return new GravitationalForcePoundForceValue(value.ConvertTo(GravitationalForceUnit.PoundForce).Value);
        }

        public static implicit operator double(GravitationalForcePoundForceValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Treats any double as pound-force without checking it, so 12 becomes 12 pound-force.
        /// </summary>
        public static implicit operator GravitationalForcePoundForceValue(double value)
        {
            return new GravitationalForcePoundForceValue(value);
        }

        public static bool operator ==(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            // Both operands become DimValue, the right one implicitly, and DimValue's operator
            // decides the result.
            return (DimValue) left == right;
        }

        public static bool operator !=(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (DimValue) left != right;
        }

        public static bool operator <(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (DimValue) left < right;
        }

        public static bool operator <=(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (DimValue) left <= right;
        }

        public static bool operator >(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (DimValue) left > right;
        }

        public static bool operator >=(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (DimValue) left >= right;
        }

        /// <summary>
        /// Negates the stored number directly: 7 pound-force becomes -7.
        /// </summary>
        public static GravitationalForcePoundForceValue operator -(GravitationalForcePoundForceValue dv)
        {
            return new GravitationalForcePoundForceValue(-dv.Value);
        }

        public static GravitationalForcePoundForceValue operator +(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            // The sum or difference is computed as DimValue and returned through the explicit
            // cast, which checks the dimension and converts to pound-force.
            return (GravitationalForcePoundForceValue) ((DimValue) left + (DimValue) right);
        }

        public static GravitationalForcePoundForceValue operator -(GravitationalForcePoundForceValue left, GravitationalForcePoundForceValue right)
        {
            return (GravitationalForcePoundForceValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplying by a double keeps pound-force: 1.5 pound-force times 4 gives 6.
        /// </summary>
        public static GravitationalForcePoundForceValue operator *(GravitationalForcePoundForceValue left, double right)
        {
            return new GravitationalForcePoundForceValue(left.Value * right);
        }

        public static GravitationalForcePoundForceValue operator *(double left, GravitationalForcePoundForceValue right)
        {
            return new GravitationalForcePoundForceValue(left * right.Value);
        }

        /// <summary>
        /// The result of multiplying by another DimValue may have a different dimension, so it
        /// stays a DimValue.
        /// </summary>
        public static DimValue operator *(GravitationalForcePoundForceValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static GravitationalForcePoundForceValue operator /(GravitationalForcePoundForceValue left, double right)
        {
            // Builds a pound-force DimValue from the quotient and casts it back: 9 divided by 3
            // gives 3; division by zero gives infinity or NaN as doubles do.
            return (GravitationalForcePoundForceValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, GravitationalForcePoundForceValue right)
        {
            // Divides a dimensionless DimValue by this force, giving an inverse-force result that
            // cannot be a pound-force value.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        public static DimValue operator /(GravitationalForcePoundForceValue left, DimValue right)
        {
            return (DimValue) left/right;
        }

        /// <summary>
        /// Uses the pound-force unit id as the unit argument; a parsed value is passed through the
        /// explicit cast to check its dimension and convert it.
        /// </summary>
        public static bool TryParse(string s, out GravitationalForcePoundForceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, GravitationalForcePoundForceUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (GravitationalForcePoundForceValue) dimValue;
                return result;
            }
            // When parsing fails, the out parameter is zero pound-force and the method returns
            // false.
            dv = new GravitationalForcePoundForceValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out GravitationalForcePoundForceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, GravitationalForcePoundForceUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (GravitationalForcePoundForceValue) dimValue;
                return result;
            }
            dv = new GravitationalForcePoundForceValue();
            return result;
        }

        public static GravitationalForcePoundForceValue Parse(string s)
        {
            return (GravitationalForcePoundForceValue) DimValue.Parse(s, GravitationalForcePoundForceUnit.Instance.Id);
        }

        public static GravitationalForcePoundForceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (GravitationalForcePoundForceValue) DimValue.Parse(s, GravitationalForcePoundForceUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Removes the sign only: -2.5 pound-force becomes 2.5.
        /// </summary>
        public GravitationalForcePoundForceValue Abs()
        {
            return new GravitationalForcePoundForceValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this as is when pound-force is flagged standard in the repository, and otherwise
        /// converts to kilogram-force.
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
            // Only checks whether a conversion from pound-force to the given unit exists; no value
            // is produced.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// No unit selection happens: preferredSystem is ignored and the value stays in
        /// pound-force.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            // Returns 0 for null or any object that is not an IDimValue, so such values sort as
            // equal to this one.
            if (!(other is IDimValue))
                return 0;

            // Builds a DimValue from the other object so that DimValue's comparison operators
            // decide the order.
            var otherValue = new DimValue((IDimValue) other);
            if ((DimValue) this < otherValue)
                return -1;
            if ((DimValue) this > otherValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through the DimValue form, so values that compare
            // equal there share a hash.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload widens to DimValue and passes true as the last argument.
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
        /// Calls the provider-and-preferences overload with null preferences; the cast names that
        /// overload explicitly.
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
            // The raw pound-force number, not converted to any other unit.
            return Value;
        }

        /// <summary>
        /// First tries GravitationalForceValue, double, DimValue and IDimValue, in that order; the
        /// IDimValue case returns a boxed DimValue.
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
            // Otherwise a type registered in UnitsByType with the gravitational-force dimension is
            // built by converting to its unit and passing the number to its one-double
            // constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.GravitationalForce)
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, dimUnit.Id).Value});

            // Reached for any type that is not registered, or whose registered unit belongs to
            // another dimension.
            throw new NotSupportedException();
        }
    }
}
