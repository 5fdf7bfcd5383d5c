/*
 * Represents an inductance-per-length quantity whose unit is always henry per inch, stored as a
 * struct whose only state is the double Value. Most comparisons, sums, differences and parsing go
 * through the general DimValue. The value is wrapped with its fixed unit id, the work is done
 * there, and the explicit cast back checks the dimension and rescales to henry per inch. Negation
 * and scaling by a double act on Value directly. Data contract serialization stores one invariant
 * string and rescales whatever unit it reads into henry per inch.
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
    /// A default instance has Value 0, so it means zero henry per inch, the same as Zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductancePerUnitLengthHenryPerInchValueTypeConverter))]
    public struct ElectricInductancePerUnitLengthHenryPerInchValue
        : IDimValue, IComparable, IFormattable, IConvertible

    {
        #region Operators

        /// <summary>
        /// No conversion happens here; only the number and the fixed unit id are carried. Every
        /// DimValue-based operator below starts from this step.
        /// </summary>
        public static implicit operator DimValue(ElectricInductancePerUnitLengthHenryPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// A DimValue whose unit belongs to another dimension is refused with InvalidCastException.
        /// Otherwise the number is rescaled to henry per inch, so a DimValue in henry per metre
        /// yields the equivalent henry-per-inch figure, not the same number.
        /// </summary>
        public static explicit operator ElectricInductancePerUnitLengthHenryPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));

            return new ElectricInductancePerUnitLengthHenryPerInchValue(value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerInch).Value);
        }

        /// <summary>
        /// Widening keeps both the number and the henry-per-inch unit, so nothing is rescaled.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthHenryPerInchValue value)
        {
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this rescales: the general value is converted to henry per inch and
        /// only the resulting number is kept. A value held in another unit of the dimension
        /// therefore gives a different Value.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthHenryPerInchValue(ElectricInductancePerUnitLengthValue value)
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.HenryPerInch).Value);
        }

        /// <summary>
        /// The unit is dropped; the double is the henry-per-inch figure.
        /// </summary>
        public static implicit operator double(ElectricInductancePerUnitLengthHenryPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double is read as a count of henry per inch, with no check of sign or range.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthHenryPerInchValue(double value)
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(value);
        }

        /// <summary>
        /// Equality and the four ordering operators below compare through DimValue, so the result
        /// follows DimValue's rules, not a bare comparison of Value.
        /// </summary>
        public static bool operator ==(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// The unit cannot change under negation, so Value is negated without a DimValue round
        /// trip.
        /// </summary>
        public static ElectricInductancePerUnitLengthHenryPerInchValue operator -(ElectricInductancePerUnitLengthHenryPerInchValue dv)
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run in DimValue, and the explicit cast converts the result back
        /// to henry per inch after checking its dimension.
        /// </summary>
        public static ElectricInductancePerUnitLengthHenryPerInchValue operator +(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthHenryPerInchValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductancePerUnitLengthHenryPerInchValue operator -(ElectricInductancePerUnitLengthHenryPerInchValue left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthHenryPerInchValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling multiplies Value directly: 3 henry per inch times 2 gives Value 6 in the same
        /// unit. Both operand orders are provided.
        /// </summary>
        public static ElectricInductancePerUnitLengthHenryPerInchValue operator *(ElectricInductancePerUnitLengthHenryPerInchValue left, double right)
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(left.Value * right);
        }

        public static ElectricInductancePerUnitLengthHenryPerInchValue operator *(double left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result is left
        /// as a general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricInductancePerUnitLengthHenryPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Value / right is computed in double arithmetic before the cast back, so 6 henry per inch
        /// divided by 2 gives 3. Dividing by zero yields an infinity or NaN.
        /// </summary>
        public static ElectricInductancePerUnitLengthHenryPerInchValue operator /(ElectricInductancePerUnitLengthHenryPerInchValue left, double right)
        {
            return (ElectricInductancePerUnitLengthHenryPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// A plain number over this value is formed as a dimensionless DimValue divided by this
        /// one. The quotient is of another dimension, so it stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductancePerUnitLengthHenryPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricInductancePerUnitLengthHenryPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The henry-per-inch unit id is handed to DimValue.TryParse. On success the parsed value
        /// passes through the explicit cast and is rescaled to henry per inch. On failure dv
        /// becomes the default, zero henry per inch, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricInductancePerUnitLengthHenryPerInchValue dv)
        {
            DimValue temp;
            var result = DimValue.TryParse(s, ElectricInductancePerUnitLengthHenryPerInchUnit.Instance.Id, out temp);

            if (result)
                dv = (ElectricInductancePerUnitLengthHenryPerInchValue)temp;
            else
                dv = new ElectricInductancePerUnitLengthHenryPerInchValue();
            
            return result;
        }

        /// <summary>
        /// Works like the overload above, with the provider and preferences passed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthHenryPerInchValue dv)
        {
            DimValue temp;
            var result = DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthHenryPerInchUnit.Instance.Id, out temp);

            if (result)
                dv = (ElectricInductancePerUnitLengthHenryPerInchValue)temp;
            else
                dv = new ElectricInductancePerUnitLengthHenryPerInchValue();

            return result;
        }

        /// <summary>
        /// Errors come from DimValue.Parse, and the explicit cast adds InvalidCastException when
        /// the parsed unit is of another dimension.
        /// </summary>
        public static ElectricInductancePerUnitLengthHenryPerInchValue Parse(string s)
        {
            return (ElectricInductancePerUnitLengthHenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthHenryPerInchUnit.Instance.Id);
        }

        public static ElectricInductancePerUnitLengthHenryPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricInductancePerUnitLengthHenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthHenryPerInchUnit.Instance.Id, provider, preferences);
        }

        #endregion // Operators

        #region Constructors

        /// <summary>
        /// The number is stored as given and read as henry per inch.
        /// </summary>
        public ElectricInductancePerUnitLengthHenryPerInchValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// The string is parsed with henry per inch passed as the unit id and then converted to
        /// henry per inch, so only the number has to be kept. Provider and preferences may be null.
        /// </summary>
        public ElectricInductancePerUnitLengthHenryPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerInch, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerInch).Value;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// This is the only stored state. It is public and settable, so a copy of the struct
        /// changes independently of its source.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit is constant for this type, which is why no unit field exists and even a default
        /// instance has a valid unit.
        /// </summary>
        public ElectricInductancePerUnitLengthUnit Unit { get { return ElectricInductancePerUnitLengthUnit.HenryPerInch; } }

        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }
        /// <summary>
        /// The unit is looked up in DimUnitRepository on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        #endregion // Properties

        #region Methods

        public ElectricInductancePerUnitLengthHenryPerInchValue Abs()
        {
            return new ElectricInductancePerUnitLengthHenryPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// The value is returned unchanged when the repository marks henry per inch as standard;
        /// otherwise it is converted to henry per metre.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ElectricInductancePerUnitLengthValue)this;
            else
                return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
        }

        /// <summary>
        /// Returns the general type, so the result can hold whichever unit of the dimension was
        /// requested.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
        {
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only the pair of unit ids is checked; nothing is converted.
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
        /// preferredSystem is ignored and the value stays in henry per inch.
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
            // Anything that is not an IDimValue, null included, compares as equal (0) rather than
            // throwing.
            if (!(other is IDimValue))
                return 0;

            // Wrapping the other value as DimValue lets values in different units compare through
            // DimValue's ordering. When neither less nor greater holds, 0 is returned.
            DimValue dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv)
                return -1;

            if ((DimValue)this > dv)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both delegate to DimValue; a change to one should keep the
            // pair routed the same way.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload passes preventUnitConversion: true, so DimValue is asked to
            // print the value in henry per inch rather than in a unit of its choosing.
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
        /// The serialization getter below writes this string.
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
            // Routes to the public ToString(provider) overload with no preferences.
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
            // Returns the henry-per-inch number, the same as the implicit double conversion.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are tried in this order: the general type, double, DimValue, IDimValue
            // (answered with a boxed DimValue), then any type registered in
            // DimUnitRepository.UnitsByType for this dimension. A registered type gets the number
            // converted into its unit, passed to its constructor through Activator. Any other
            // target throws NotSupportedException.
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
        /// Zero henry per inch, equal to a default instance.
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthHenryPerInchValue Zero = new ElectricInductancePerUnitLengthHenryPerInchValue(0.0);

        #endregion // Static Fields

        #region Serialization

        /// <summary>
        /// This is the only data contract member. It is a string rather than a double, so the unit
        /// travels with the number.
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
                // Parsing is pinned to invariant culture and this dimension, and the result is
                // rescaled to henry per inch. A payload written in another unit of the same
                // dimension therefore loads as the equivalent value.
                var dv = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerInch).Value;
            }
        }

        #endregion // Serialization
    }
}
