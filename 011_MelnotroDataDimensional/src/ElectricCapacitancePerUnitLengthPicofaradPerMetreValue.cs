using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// This type wraps the dimensional value containing Electric capacitance per unit length: Picofarad per metre <br/>
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional"), TypeConverter(typeof(ElectricCapacitancePerUnitLengthPicofaradPerMetreValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthPicofaradPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Implicit cast to DimValue</summary>
        public static implicit operator DimValue(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue value)
        {
            // Conversion to DimValue carries the fixed unit along, so the general value can be
            // converted, compared or combined with values in any other unit of the same dimension.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>Explicit cast to ElectricCapacitancePerUnitLengthPicofaradPerMetreValue. If the DimValue is in the appropriate dimension, it will be converted to ElectricCapacitancePerUnitLengthPicofaradPerMetreValue, otherwise InvalidCastException is thrown.</summary>
        /// <exception cref="System.InvalidCastException">Thrown when casting a DimValue that is not in the dimension corresponding to ElectricCapacitancePerUnitLengthPicofaradPerMetreValue.</exception>
        public static explicit operator ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(DimValue value)
        {
            // The dimension check runs before any conversion, so a value from another dimension
            // fails here with InvalidCastException and its raw number is never reinterpreted as
            // picofarad per metre.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            // The incoming value may be in any unit of this dimension; it is converted to
            // picofarad per metre, because this struct stores only a number in that unit.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(value.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre).Value);
        }

        /// <summary>Implicit cast to ElectricCapacitancePerUnitLengthValue</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>Implicit cast from ElectricCapacitancePerUnitLengthValue. This will convert from the given dimensional value to the appropriate unit of this type.</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(ElectricCapacitancePerUnitLengthValue value)
        {
            // The general value may be in any unit of this dimension, so it is converted first;
            // only the number is kept, since the unit is fixed by this type.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre).Value);
        }

        /// <summary>Implicit cast to double. The result is the value expressed in the unit of this type.</summary>
        public static implicit operator double(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>Implicit cast from double. Here it is assumed that the double value is in the appropriate unit of this type when conversion is done.</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(double value)
        {
            // No conversion happens here: the double is taken as picofarad per metre, so 3.0
            // becomes 3 pF/m whatever unit the caller had in mind.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(value);
        }

        /// <summary>Compares for equality to another object, ensuring adhering to the rules of objects of the same type.</summary>
        public static bool operator==(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            // Equality is delegated to DimValue, so these operators follow whatever rule DimValue
            // applies to two values in the same unit.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>Compares for inequality to another object, ensuring adhering to the rules of objects of the same type.</summary>
        public static bool operator!=(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue and right are different and comparison is not possible.</exception>
        public static bool operator<(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            // Ordering goes through DimValue; both sides share one unit here, so the numbers are
            // compared directly.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue and right are different and comparison is not possible.</exception>
        public static bool operator<=(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue and right are different and comparison is not possible.</exception>
        public static bool operator>(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue and right are different and comparison is not possible.</exception>
        public static bool operator>=(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator -(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue dv)
        {
            // Negation keeps the unit and only flips the sign of the stored number.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(-dv.Value);
        }

        /// <summary>Additive sum of two ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instances.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue and right are different and addition is not possible.</exception>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator +(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            // The sum is computed as a DimValue and cast back, so the result passes through the
            // dimension check and is converted to picofarad per metre.
            return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>Subtraction of two ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instances.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for left and right are different and subtraction is not possible.</exception>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator -(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>Multiplication of the ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance with a scalar.</summary>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator *(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the stored value is multiplied directly
            // without going through DimValue.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(left.Value * right);
        }

        /// <summary>Multiplication of scalar and ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance.</summary>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator *(double left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(left * right.Value);
        }

        /// <summary>Multiplication of the ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance with another DimValue.</summary>
        public static DimValue operator *(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, DimValue right)
        {
            // The product can have a different dimension, so it is returned as a general DimValue
            // and not cast back to this type.
            return (DimValue) left * right;
        }

        /// <summary>Divsion of the ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance with a scalar.</summary>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue operator /(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, double right)
        {
            // The quotient is wrapped in a DimValue in this unit and cast back, which runs the
            // dimension check and leaves the number unchanged. Division by zero follows double
            // rules and gives infinity or NaN, not an exception.
            return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>Divsion of scalar and ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance.</summary>
        public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthPicofaradPerMetreValue right)
        {
            // The scalar is made a dimensionless DimValue so the quotient takes the inverse
            // dimension, for example 1 divided by 2 pF/m gives 0.5 per pF/m.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>Divide ElectricCapacitancePerUnitLengthPicofaradPerMetreValue instance with another DimValue.</summary>
        public static DimValue operator /(ElectricCapacitancePerUnitLengthPicofaradPerMetreValue left, DimValue right)
        {
            // The quotient can have a different dimension, so it stays a general DimValue.
            return (DimValue) left / right;
        }

        /// <summary>Parse the input string to ElectricCapacitancePerUnitLengthPicofaradPerMetreValue value.</summary>
        /// <returns>Returns true if the parsing was successful and false otherwise.</returns>
        public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthPicofaradPerMetreValue dv)
        {
            // Picofarad per metre is passed as the unit to use when the text does not name one.
            // The parsed value is then cast, which converts any other unit of this dimension to
            // picofarad per metre.
            if (DimValue.TryParse(s, ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance.Id, out DimValue p))
            {
                dv = (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) p;
                return true;
            }
            // On failure the out value is default, which is zero picofarad per metre, so callers
            // must check the return value before using it.
            dv = default;
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthPicofaradPerMetreValue dv)
        {
            // Same as the simpler overload, but the provider and preferences are forwarded to
            // DimValue.TryParse.
            if (DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance.Id, out DimValue p))
            {
                dv = (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) p;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>Parse the input string to ElectricCapacitancePerUnitLengthPicofaradPerMetreValue value. Invalid inputs such as null or invalid formats cause an exception.</summary>
        /// <exception cref="System.ArgumentNullException">Thrown when s is null.</exception>
        /// <exception cref="System.FormatException">S has an invalid format.</exception>
        /// <exception cref="System.OverflowException">S represents a number less tahn MinValue or greater than MaxValue.</exception>
        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue Parse(string s)
        {
            // The cast after parsing throws InvalidCastException if the text names a unit from
            // another dimension.
            return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) DimValue.Parse(s, ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance.Id);
        }

        public static ElectricCapacitancePerUnitLengthPicofaradPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricCapacitancePerUnitLengthPicofaradPerMetreValue) DimValue.Parse(s, ElectricCapacitancePerUnitLengthPicofaradPerMetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>Construct ElectricCapacitancePerUnitLengthPicofaradPerMetreValue from a scalar value expressed in the unit 'Picofarad per metre'.</summary>
        public ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(double value)
        {
            Value = value;
        }

        public ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue p = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre, provider, preferences);
            Value = p.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre).Value;
        }

        /// <summary>
        /// Value expressed in the unit 'Picofarad per metre'.
        /// </summary>
        public double Value { get; set; }

        /// <summary>Unit: 'Picofarad per metre'.</summary>
        public ElectricCapacitancePerUnitLengthUnit Unit { get { return ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre; } }

        /// <summary>
        /// The enum value of the unit is cast straight to DimUnitId, so both must number the units
        /// the same way.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) Unit; } }

        /// <summary>
        /// This is a lookup in DimUnitRepository.Units, so the fixed unit must be registered there.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId) Unit]; } }

        public ElectricCapacitancePerUnitLengthPicofaradPerMetreValue Abs()
        {
            // Taking the absolute value keeps the unit, so only the sign of the number changes.
            return new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(Math.Abs(Value));
        }

        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            // If the unit is already the standard one, the value is returned unchanged. Otherwise
            // it is converted to farad per metre.
            if (((IDimValue) this).DimUnit.IsStandard)
                return this;
            return (ElectricCapacitancePerUnitLengthValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
        }

        public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
        {
            return (ElectricCapacitancePerUnitLengthValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by this type, so the preferred system is ignored and this value is
        /// returned as it is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>Compared this ElectricCapacitancePerUnitLengthPicofaradPerMetreValue object to another object.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this object and other object are different and comparison is not possible.</exception>
        public int CompareTo(object other) 
        {
            // A non-dimensional object compares as equal (0) instead of throwing, so sorting a
            // mixed list does not fail on such items.
            if (!(other is IDimValue))
                return 0;

            // The other value is wrapped in a DimValue so DimValue comparison can convert it; if
            // its dimension does not match, that comparison may throw.
            var dt = new DimValue((IDimValue) other);
            if ((DimValue) this < dt)
                return -1;
            if ((DimValue) this > dt)
                return 1;

            return 0;
        }

        /// <summary>Indicates whether this instance and a specified object are equal. For valid comparisons use exclusively variables of DimValue type.</summary>
        public override bool Equals(object obj)
        {
            // Equality goes through DimValue. GetHashCode below uses the same path, so equal
            // values produce equal hash codes.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload passes true to DimValue, and the same flag is used in all of
            // them.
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
            // This is the culture-invariant form used by the serialized member, so a change to it
            // changes the stored data format.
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

        string IConvertible.ToString(IFormatProvider provider)
        {
            // Goes to the overload taking a provider, with default preferences.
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
            // Returns the number in picofarad per metre; a change of unit would silently change
            // every caller's numbers.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact types are checked first. IDimValue gets a DimValue so the caller receives a
            // boxed general value.
            if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue))
                return (ElectricCapacitancePerUnitLengthValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // For any other registered value type of the same dimension, the value is converted to
            // that type's unit and passed to the type's constructor that takes a double; any other
            // target type gets NotSupportedException.
            DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit);
            if (dimUnit != null && dimUnit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, dimUnit.Id).Value);
            throw new NotSupportedException();
        }

        /// <summary>A DataMember to be used for serialization.</summary>
        [DataMember(Name = "Value")]
        string SerValue { 
            // The value is written with its unit as invariant text, so data keeps its meaning
            // across cultures.
            get { return ToInvariantAsIsString(); } 
            set
            {
                // Reading parses with the invariant culture and converts, so stored text in
                // another unit of this dimension is still accepted.
                DimValue dv = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.PicofaradPerMetre).Value;
            }
        }

        public static readonly ElectricCapacitancePerUnitLengthPicofaradPerMetreValue Zero = new ElectricCapacitancePerUnitLengthPicofaradPerMetreValue(0);
    }
}
