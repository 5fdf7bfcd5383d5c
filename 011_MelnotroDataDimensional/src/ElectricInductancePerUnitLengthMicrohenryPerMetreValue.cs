/*
 * Holds an inductance-per-length quantity fixed to microhenry per metre; a single double, Value,
 * is the only stored state. Equality, ordering, addition, subtraction, parsing and formatting go
 * through DimValue. The value is paired with its fixed unit id there, and the explicit cast back
 * checks the dimension and converts to microhenry per metre. Negation and multiplication by a
 * double change Value without leaving the type. Serialization keeps a single invariant string and
 * rescales any unit of the dimension it reads back into microhenry per metre.
 */
using System;
using System.Text;

using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// With no stored unit, default(ElectricInductancePerUnitLengthMicrohenryPerMetreValue) is a
    /// valid zero microhenry per metre, equal to Zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductancePerUnitLengthMicrohenryPerMetreValueTypeConverter))]
    public struct ElectricInductancePerUnitLengthMicrohenryPerMetreValue
        : IDimValue, IComparable, IFormattable, IConvertible

    {
        #region Operators

        /// <summary>
        /// The microhenry-per-metre unit id is attached unchanged; this widening is the entry point
        /// for every DimValue-based operation below.
        /// </summary>
        public static implicit operator DimValue(ElectricInductancePerUnitLengthMicrohenryPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// A DimValue of any other dimension throws InvalidCastException. One in a compatible unit
        /// is converted, so 1 henry per metre arrives here as its microhenry-per-metre figure
        /// rather than as Value 1.
        /// </summary>
        public static explicit operator ElectricInductancePerUnitLengthMicrohenryPerMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));

            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre).Value);
        }

        /// <summary>
        /// Keeps the number together with the microhenry-per-metre unit; no rescaling happens.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthMicrohenryPerMetreValue value)
        {
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This implicit conversion changes the number whenever the source holds another unit: it
        /// converts to microhenry per metre and keeps only the resulting Value.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthMicrohenryPerMetreValue(ElectricInductancePerUnitLengthValue value)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre).Value);
        }

        /// <summary>
        /// Yields the bare microhenry-per-metre number; the unit is lost.
        /// </summary>
        public static implicit operator double(ElectricInductancePerUnitLengthMicrohenryPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is taken as microhenry per metre without any validation.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthMicrohenryPerMetreValue(double value)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(value);
        }

        /// <summary>
        /// Equality and the four comparisons after it are decided by DimValue, not by comparing
        /// Value fields directly.
        /// </summary>
        public static bool operator ==(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negating never changes the unit, so Value is flipped in place of a DimValue round trip.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator -(ElectricInductancePerUnitLengthMicrohenryPerMetreValue dv)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(-dv.Value);
        }

        /// <summary>
        /// The sum or difference is computed as DimValue and then cast back, which converts the
        /// result into microhenry per metre.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator +(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator -(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication by a number scales Value alone: 5 microhenry per metre times 4 gives
        /// Value 20. The operator is defined for both operand orders.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator *(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, double right)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(left.Value * right);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator *(double left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// The product of two dimensional values may belong to a new dimension, so it is returned
        /// as DimValue.
        /// </summary>
        public static DimValue operator *(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is formed in double arithmetic before the cast: 20 microhenry per metre
        /// divided by 4 is 5. A zero divisor gives infinity or NaN.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue operator /(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, double right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue and is divided by this value. The resulting
        /// dimension differs from this type, hence the DimValue result.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductancePerUnitLengthMicrohenryPerMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricInductancePerUnitLengthMicrohenryPerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// DimValue.TryParse receives the microhenry-per-metre unit id. A successful result is
        /// cast, and so converted, to microhenry per metre. A failed one leaves dv at the default
        /// of zero and returns false.
        /// </summary>
        public static bool TryParse(string s, out ElectricInductancePerUnitLengthMicrohenryPerMetreValue dv)
        {
            DimValue temp;
            var result = DimValue.TryParse(s, ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance.Id, out temp);

            if (result)
                dv = (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)temp;
            else
                dv = new ElectricInductancePerUnitLengthMicrohenryPerMetreValue();
            
            return result;
        }

        /// <summary>
        /// The same flow as the simpler overload, forwarding provider and preferences to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthMicrohenryPerMetreValue dv)
        {
            DimValue temp;
            var result = DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance.Id, out temp);

            if (result)
                dv = (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)temp;
            else
                dv = new ElectricInductancePerUnitLengthMicrohenryPerMetreValue();

            return result;
        }

        /// <summary>
        /// Failures propagate from DimValue.Parse; the explicit cast throws InvalidCastException
        /// for a parsed unit of another dimension.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue Parse(string s)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance.Id);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerMetreValue)DimValue.Parse(s, ElectricInductancePerUnitLengthMicrohenryPerMetreUnit.Instance.Id, provider, preferences);
        }

        #endregion // Operators

        #region Constructors

        /// <summary>
        /// Value is kept exactly as passed and interpreted in microhenry per metre.
        /// </summary>
        public ElectricInductancePerUnitLengthMicrohenryPerMetreValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Parsing is given the microhenry-per-metre unit id, and the parsed value is converted to
        /// that unit so only its number needs storing. Both provider and preferences may be
        /// omitted.
        /// </summary>
        public ElectricInductancePerUnitLengthMicrohenryPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre).Value;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// The single field of state, settable from outside. Since this is a struct, assigning to
        /// Value on a copy leaves the original untouched.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Always microhenry per metre; this fixed answer is what lets the type omit a unit field.
        /// </summary>
        public ElectricInductancePerUnitLengthUnit Unit { get { return ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre; } }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// Each access performs a fresh lookup in DimUnitRepository.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        #endregion // Properties

        #region Methods

        public ElectricInductancePerUnitLengthMicrohenryPerMetreValue Abs()
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository flags microhenry per metre as standard, the value comes back as it is;
        /// otherwise DimUnitConverter produces henry per metre.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricInductancePerUnitLengthValue)this;
            else
                return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
        }

        /// <summary>
        /// The general type is returned so the converted value can carry the target unit.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
        {
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Answers from the two unit ids alone, without converting anything.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The preferred system plays no part; the value is returned in microhenry per metre.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>A 32-bit signed integer that indicates whether this instance precedes, follows, or occurs in the same position in the sort order as the other object. Less than zero: This instance is less than other. Zero: This instance is equal to other. Greater than zero: This instance is greater than other.</returns>
        public int CompareTo(object other)
        {
            // Non-dimensional arguments, and null, give 0 instead of an exception.
            if (!(other is IDimValue))
                return 0;

            // Comparison across units relies on DimValue's < and >; a result of 0 means neither
            // held.
            DimValue dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv)
                return -1;

            if ((DimValue)this > dv)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Both equality and hashing are forwarded to DimValue, so the two stay tied to the
            // same logic.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Each ToString form sets preventUnitConversion: true, requesting output in microhenry
            // per metre instead of a unit DimValue might pick.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// The serialized form written by the SerValue getter.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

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
            // Forwards to ToString(provider) with preferences left null.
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
            // The microhenry-per-metre number, matching the implicit double conversion.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checked in sequence: the general type, double, DimValue, then IDimValue (returned as
            // a boxed DimValue). After those comes any unit-specific type listed in
            // DimUnitRepository.UnitsByType under this dimension, built through Activator from the
            // number converted into its unit. Every other type throws NotSupportedException.
            if (conversionType == typeof(ElectricInductancePerUnitLengthValue))
                return (ElectricInductancePerUnitLengthValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.ElectricInductancePerUnitLength)
            {
                // Assume the constructor which takes double value.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            else
                throw new NotSupportedException();
        }

        #endregion // IConvertible Members

        #endregion // Methods

        #region Static Fields

        /// <summary>
        /// A shared zero microhenry per metre.
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthMicrohenryPerMetreValue Zero = new ElectricInductancePerUnitLengthMicrohenryPerMetreValue(0.0);

        #endregion // Static Fields

        #region Serialization

        /// <summary>
        /// Exposed to the data contract under the name "Value" as a string, so the unit is stored
        /// alongside the number.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }

            set
            {
                // Reading always uses invariant culture and requires this dimension, and the
                // result is converted into microhenry per metre. A value saved as, say, henry per
                // metre is therefore restored as its microhenry-per-metre equivalent.
                var dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerMetre).Value;
            }
        }

        #endregion // Serialization
    }
}
