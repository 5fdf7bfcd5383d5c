using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// This type wraps the dimensional value containing Electric capacitance per unit length: Microfarad per inch <br/>
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional"), TypeConverter(typeof(ElectricCapacitancePerUnitLengthMicrofaradPerInchValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthMicrofaradPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Implicit cast to DimValue</summary>
        public static implicit operator DimValue(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue value)
        {
            // Conversion to DimValue carries microfarad per inch along, so the general value can
            // be compared or combined with any unit of this dimension.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>Explicit cast to ElectricCapacitancePerUnitLengthMicrofaradPerInchValue. If the DimValue is in the appropriate dimension, it will be converted to ElectricCapacitancePerUnitLengthMicrofaradPerInchValue, otherwise InvalidCastException is thrown.</summary>
        /// <exception cref="System.InvalidCastException">Thrown when casting a DimValue that is not in the dimension corresponding to ElectricCapacitancePerUnitLengthMicrofaradPerInchValue.</exception>
        public static explicit operator ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(DimValue value)
        {
            // The dimension is checked before conversion, so a value from another dimension fails
            // with InvalidCastException instead of having its number reinterpreted.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            // The source may be in any unit of this dimension; it is converted to microfarad per
            // inch, the only unit this struct stores.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(value.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch).Value);
        }

        /// <summary>Implicit cast to ElectricCapacitancePerUnitLengthValue</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthValue(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>Implicit cast from ElectricCapacitancePerUnitLengthValue. This will convert from the given dimensional value to the appropriate unit of this type.</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(ElectricCapacitancePerUnitLengthValue value)
        {
            // The general value is converted first; only the number is kept, since the unit is
            // fixed by this type.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch).Value);
        }

        /// <summary>Implicit cast to double. The result is the value expressed in the unit of this type.</summary>
        public static implicit operator double(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>Implicit cast from double. Here it is assumed that the double value is in the appropriate unit of this type when conversion is done.</summary>
        public static implicit operator ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(double value)
        {
            // No conversion happens here: 2.0 becomes 2 µF/in, whatever unit the caller meant.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(value);
        }

        /// <summary>Compares for equality to another object, ensuring adhering to the rules of objects of the same type.</summary>
        public static bool operator==(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            // Equality is delegated to DimValue; both sides share microfarad per inch.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>Compares for inequality to another object, ensuring adhering to the rules of objects of the same type.</summary>
        public static bool operator!=(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue and right are different and comparison is not possible.</exception>
        public static bool operator<(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            // Ordering goes through DimValue with the numbers in the same unit.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue and right are different and comparison is not possible.</exception>
        public static bool operator<=(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue and right are different and comparison is not possible.</exception>
        public static bool operator>(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>Compares to another object, ensuring adhering to the rules of objects of the same type.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue and right are different and comparison is not possible.</exception>
        public static bool operator>=(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue dv)
        {
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(-dv.Value);
        }

        /// <summary>Additive sum of two ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instances.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue and right are different and addition is not possible.</exception>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator +(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            // The sum is computed as a DimValue and cast back, which runs the dimension check and
            // converts to microfarad per inch.
            return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>Subtraction of two ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instances.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for left and right are different and subtraction is not possible.</exception>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator -(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>Multiplication of the ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance with a scalar.</summary>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator *(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the stored value is multiplied
            // directly.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(left.Value * right);
        }

        /// <summary>Multiplication of scalar and ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance.</summary>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator *(double left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(left * right.Value);
        }

        /// <summary>Multiplication of the ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance with another DimValue.</summary>
        public static DimValue operator *(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, DimValue right)
        {
            // The product can change dimension, so it is returned as a general DimValue.
            return (DimValue) left * right;
        }

        /// <summary>Divsion of the ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance with a scalar.</summary>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue operator /(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, double right)
        {
            // The quotient is wrapped in a DimValue and cast back. A zero divisor follows double
            // rules and gives infinity or NaN.
            return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>Divsion of scalar and ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance.</summary>
        public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthMicrofaradPerInchValue right)
        {
            // The scalar is dimensionless, so the result has the inverse dimension: 4 divided by 2
            // µF/in gives 2 per µF/in.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>Divide ElectricCapacitancePerUnitLengthMicrofaradPerInchValue instance with another DimValue.</summary>
        public static DimValue operator /(ElectricCapacitancePerUnitLengthMicrofaradPerInchValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>Parse the input string to ElectricCapacitancePerUnitLengthMicrofaradPerInchValue value.</summary>
        /// <returns>Returns true if the parsing was successful and false otherwise.</returns>
        public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthMicrofaradPerInchValue dv)
        {
            // Microfarad per inch is used when the text names no unit. The cast then converts any
            // other unit of this dimension.
            if (DimValue.TryParse(s, ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance.Id, out DimValue p))
            {
                dv = (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) p;
                return true;
            }
            // On failure the out value is zero microfarad per inch, so callers must check the
            // return value.
            dv = default;
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthMicrofaradPerInchValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance.Id, out DimValue p))
            {
                dv = (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) p;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>Parse the input string to ElectricCapacitancePerUnitLengthMicrofaradPerInchValue value. Invalid inputs such as null or invalid formats cause an exception.</summary>
        /// <exception cref="System.ArgumentNullException">Thrown when s is null.</exception>
        /// <exception cref="System.FormatException">S has an invalid format.</exception>
        /// <exception cref="System.OverflowException">S represents a number less tahn MinValue or greater than MaxValue.</exception>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue Parse(string s)
        {
            // A unit from another dimension in the text makes the cast throw InvalidCastException.
            return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) DimValue.Parse(s, ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance.Id);
        }

        public static ElectricCapacitancePerUnitLengthMicrofaradPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricCapacitancePerUnitLengthMicrofaradPerInchValue) DimValue.Parse(s, ElectricCapacitancePerUnitLengthMicrofaradPerInchUnit.Instance.Id, provider, preferences);
        }

        /// <summary>Construct ElectricCapacitancePerUnitLengthMicrofaradPerInchValue from a scalar value expressed in the unit 'Microfarad per inch'.</summary>
        public ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(double value)
        {
            Value = value;
        }

        public ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue p = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch, provider, preferences);
            Value = p.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch).Value;
        }

        /// <summary>
        /// Value expressed in the unit 'Microfarad per inch'.
        /// </summary>
        public double Value { get; set; }

        /// <summary>Unit: 'Microfarad per inch'.</summary>
        public ElectricCapacitancePerUnitLengthUnit Unit { get { return ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch; } }

        /// <summary>
        /// The enum value is cast straight to DimUnitId, so both must number the units the same
        /// way.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId) Unit; } }

        /// <summary>
        /// This is a lookup in DimUnitRepository.Units, which must contain microfarad per inch.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId) Unit]; } }

        public ElectricCapacitancePerUnitLengthMicrofaradPerInchValue Abs()
        {
            return new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(Math.Abs(Value));
        }

        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            // A standard unit is returned unchanged; any other is converted to farad per metre.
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
        /// The unit is fixed by this type, so the preferred system has no effect.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>Compared this ElectricCapacitancePerUnitLengthMicrofaradPerInchValue object to another object.</summary>
        /// <exception cref="Melnotro.Data.Dimensional.DimIncompatibleUnitsException">Thrown when the base units for this object and other object are different and comparison is not possible.</exception>
        public int CompareTo(object other) 
        {
            // A non-dimensional object compares as equal instead of throwing an exception.
            if (!(other is IDimValue))
                return 0;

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
            // Equals and GetHashCode both go through DimValue, so they stay consistent.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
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
            // This is the culture-invariant form used when serializing, so a change here changes
            // the stored data.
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
            // Returns the number in microfarad per inch, not in the standard unit.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue))
                return (ElectricCapacitancePerUnitLengthValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // For another registered type of this dimension, the value is converted to that type's
            // unit and passed to its double constructor; any other target type gets
            // NotSupportedException.
            DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit);
            if (dimUnit != null && dimUnit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, dimUnit.Id).Value);
            throw new NotSupportedException();
        }

        /// <summary>A DataMember to be used for serialization.</summary>
        [DataMember(Name = "Value")]
        string SerValue { 
            // The value is written with its unit as invariant text.
            get { return ToInvariantAsIsString(); } 
            set
            {
                // Reading converts from whatever unit of this dimension the stored text names, so
                // data written in picofarad per metre loads correctly here.
                DimValue dv = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerInch).Value;
            }
        }

        public static readonly ElectricCapacitancePerUnitLengthMicrofaradPerInchValue Zero = new ElectricCapacitancePerUnitLengthMicrofaradPerInchValue(0);
    }
}
