/*
 * Two value structs each hold one double for electrical resistivity in a fixed unit: ohm metres or
 * ohm centimetres. The unit comes from the type and is not stored. Most operations turn the struct
 * into a general DimValue tagged with its unit id. DimValue then handles equality, hashing,
 * ordering, addition, subtraction, division by dimensioned values and formatting. Results come
 * back through the explicit cast, which checks the dimension and rescales into the struct's unit.
 * Parsing, the string constructor and the data-contract property all accept text in any
 * resistivity unit and rescale it, so the two structs share one pattern and differ in their fixed
 * unit and attached type converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Data-contract serialization goes through the private SerValue member alone, because Value
    /// carries no DataMember attribute. The TypeConverter attribute lets component-model code
    /// convert it to and from other types.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [global::System.ComponentModel.TypeConverterAttribute(typeof(ElectricalResistivityOhmMetreValueTypeConverter))]
    public struct ElectricalResistivityOhmMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit cast variants

        /// <summary>
        /// The unit is not stored, so the cast attaches the OhmMetre id. Every DimValue produced
        /// here is tagged in ohm metres, whatever unit the text was first written in.
        /// </summary>
        public static implicit operator DimValue(ElectricalResistivityOhmMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts a DimValue in any resistivity unit. The dimension is checked first, then the
        /// number is rescaled into ohm metres; with the standard factor, 250 ohm centimetres
        /// becomes 2.5 here.
        /// </summary>
        public static explicit operator ElectricalResistivityOhmMetreValue(DimValue value)
        {
            // Any other dimension ends in InvalidCastException. The resource message is formatted
            // with the offending unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.ElectricalResistivity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricalResistivity));

            return new ElectricalResistivityOhmMetreValue(value.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmMetre).Value);
        }

        /// <summary>
        /// No rescaling is needed, because the general value is built from this number together
        /// with this struct's fixed unit.
        /// </summary>
        public static implicit operator ElectricalResistivityValue(ElectricalResistivityOhmMetreValue value)
        {
            return new ElectricalResistivityValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// Implicit although it may rescale. The general value is converted to ohm metres first, so
        /// its own unit is dropped and only the magnitude in ohm metres is kept.
        /// </summary>
        public static implicit operator ElectricalResistivityOhmMetreValue(ElectricalResistivityValue value)
        {
            return new ElectricalResistivityOhmMetreValue(value.ConvertTo(ElectricalResistivityUnit.OhmMetre).Value);
        }
        #endregion



        /// <summary>
        /// Both double conversions are implicit and carry no unit. Going to double yields the raw
        /// number in ohm metres, and a bare double is read as ohm metres without any check.
        /// </summary>
        public static implicit operator double(ElectricalResistivityOhmMetreValue value)
        {
            return value.Value;
        }

        public static implicit operator ElectricalResistivityOhmMetreValue(double value)
        {
            return new ElectricalResistivityOhmMetreValue(value);
        }

        /// <summary>
        /// Both operands are tagged with the same unit, so equality and ordering are left to
        /// DimValue's operators on two values in ohm metres.
        /// </summary>
        public static bool operator ==(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the sign of Value directly; the unit cannot change, so no DimValue round
        /// trip is needed.
        /// </summary>
        public static ElectricalResistivityOhmMetreValue operator -(ElectricalResistivityOhmMetreValue dv)
        {
            return new ElectricalResistivityOhmMetreValue(-dv.Value);
        }

        /// <summary>
        /// Addition goes through DimValue and returns through the explicit cast, which re-checks
        /// the dimension and converts to ohm metres. Both sides share the unit, so 1.5 + 2 gives
        /// 3.5.
        /// </summary>
        public static ElectricalResistivityOhmMetreValue operator +(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (ElectricalResistivityOhmMetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricalResistivityOhmMetreValue operator -(ElectricalResistivityOhmMetreValue left, ElectricalResistivityOhmMetreValue right)
        {
            return (ElectricalResistivityOhmMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain factor multiplies Value directly, so 3 ohm metres times 2 gives 6.
        /// NaN or an infinite factor passes straight through double arithmetic.
        /// </summary>
        public static ElectricalResistivityOhmMetreValue operator *(ElectricalResistivityOhmMetreValue left, double right)
        {
            return new ElectricalResistivityOhmMetreValue(left.Value * right);
        }

        public static ElectricalResistivityOhmMetreValue operator *(double left, ElectricalResistivityOhmMetreValue right)
        {
            return new ElectricalResistivityOhmMetreValue(left * right.Value);
        }

        /// <summary>
        /// A product with another dimensioned value can have a different dimension, so the result
        /// stays a general DimValue instead of this struct.
        /// </summary>
        public static DimValue operator *(ElectricalResistivityOhmMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, this builds a DimValue and returns through the explicit cast,
        /// which converts back into ohm metres; 6 / 2 gives 3. Dividing by zero follows double
        /// arithmetic and gives an infinity or NaN, not an exception.
        /// </summary>
        public static ElectricalResistivityOhmMetreValue operator /(ElectricalResistivityOhmMetreValue left, double right)
        {
            return (ElectricalResistivityOhmMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The double is wrapped as a dimensionless DimValue so that DimValue's division gives the
        /// inverse dimension. This struct cannot hold that result.
        /// </summary>
        public static DimValue operator /(double left, ElectricalResistivityOhmMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricalResistivityOhmMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }


        /// <summary>
        /// A bare number in the text is read as ohm metres. When parsing fails, dv is the default
        /// struct (Value 0) and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricalResistivityOhmMetreValue dv)
        {
            bool max;
            DimValue maxValue;
            // The assignment inside the condition records the result for the return and also picks
            // the branch. A successful parse still goes through the explicit cast, which checks
            // the dimension and rescales into ohm metres.
            if (max = DimValue.TryParse(s, ElectricalResistivityOhmMetreUnit.Instance.Id, out maxValue)) 
                dv = (ElectricalResistivityOhmMetreValue)maxValue;
            else
                dv = default(ElectricalResistivityOhmMetreValue);
            return max;
        }

        /// <summary>
        /// Like the simpler TryParse, but provider and preferences are handed to DimValue.TryParse.
        /// Here the default unit id comes after them, whereas Parse takes it before the provider.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricalResistivityOhmMetreValue dv)
        {
            bool max;
            DimValue maxValue;
            if (max = DimValue.TryParse(s, provider, preferences, ElectricalResistivityOhmMetreUnit.Instance.Id, out maxValue))
                dv = (ElectricalResistivityOhmMetreValue)maxValue;
            else
                dv = default(ElectricalResistivityOhmMetreValue);
            return max;
        }

        /// <summary>
        /// Nothing is caught here. Text naming a unit of another dimension reaches the explicit
        /// cast and its InvalidCastException.
        /// </summary>
        public static ElectricalResistivityOhmMetreValue Parse(string s)
        {
            return (ElectricalResistivityOhmMetreValue)DimValue.Parse(s, ElectricalResistivityOhmMetreUnit.Instance.Id);
        }

        public static ElectricalResistivityOhmMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricalResistivityOhmMetreValue)DimValue.Parse(s, ElectricalResistivityOhmMetreUnit.Instance.Id, provider, preferences);
        }

        #region Constructors

        /// <summary>
        /// The number is taken to be in ohm metres, as with the implicit conversion from double.
        /// </summary>
        public ElectricalResistivityOhmMetreValue(double value)
        {
            this.Value = value;
        }


        /// <summary>
        /// The string is parsed with ohm metres as the default unit, as Parse does; text in any
        /// resistivity unit is accepted and rescaled to ohm metres.
        /// </summary>
        public ElectricalResistivityOhmMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)ElectricalResistivityUnit.OhmMetre, provider, preferences);
            this.Value = value.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmMetre).Value;
        }
        #endregion

        /// <summary>
        /// Value is the only stored state. Its setter is also how SerValue fills in a deserialized
        /// instance.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Unit is computed rather than stored, so default(ElectricalResistivityOhmMetreValue) and
        /// Zero both mean 0 ohm metres.
        /// </summary>
        public ElectricalResistivityUnit Unit { get { return ElectricalResistivityUnit.OhmMetre; } }
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Looks up the unit description in DimUnitRepository.Units by id on every access;
        /// ToStandardUnit reads its IsStandard flag from here.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get {  return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        /// <summary>
        /// The result keeps the fixed unit, so -4 ohm metres gives 4 ohm metres.
        /// </summary>
        public ElectricalResistivityOhmMetreValue Abs()
        {
            return new ElectricalResistivityOhmMetreValue(Math.Abs(Value));
        }

        ///<summary>
        /// Converts the value to its corresponding <see cref="ElectricalResistivityValue"/> in default units. If the value was already
        /// in default units, just returns itself.
        ///</summary>
        public ElectricalResistivityValue ToStandardUnit()
        {
            // If the repository marks ohm metres as standard, the implicit conversion returns the
            // same number without calling the converter. Otherwise DimUnitConverter targets ohm
            // metres, which here is this struct's own unit.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (ElectricalResistivityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricalResistivityUnit.OhmMetre);
        }

        ///<summary>
        /// Converts the value to its corresponding <see cref="ElectricalResistivityValue"/> in given unit.
        ///</summary>
        public ElectricalResistivityValue ConvertTo(ElectricalResistivityUnit unit)
        {
            // Returns the general resistivity type, so the result can carry a unit other than ohm
            // metres.
            return (ElectricalResistivityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the value is convertible to the specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Answers from the fixed unit alone; Value plays no part, so every value of this
            // struct gives the same answer for a given target.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// The interface form takes any unit id and returns a DimValue rather than this struct or
        /// the general resistivity type.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Unit auto-selection has no effect: the struct keeps its fixed unit whatever system is
        /// preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as 0 instead of raising an
        /// error.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;

            // The other operand may be in any unit, so it is wrapped in a DimValue before
            // comparing. A value that is neither less nor greater falls through to 0.
            var otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue)
                return -1;
            
            if ((DimValue)this > otherValue)
                return 1;
            
            return 0;
        }

        /// <summary>
        /// Equality and hashing both go through the DimValue form of this struct. The object passed
        /// in is therefore judged by DimValue's Equals, not by a field comparison here.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each formatting overload passes its arguments on to the matching DimValue.ToString with
        /// the same trailing true argument.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        
        /// <summary>
        /// SerValue's getter writes this text, and its setter parses it back with the invariant
        /// culture.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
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
        /// Formats with the given provider and no preferences, using the public overload.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider, null);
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
            return Value;
        }

        /// <summary>
        /// Targets are checked in this order: the general resistivity type, double, DimValue,
        /// IDimValue, then a registered custom type. Any other target throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricalResistivityValue))
                return (ElectricalResistivityValue)this;
            
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for IDimValue is answered with a boxed DimValue, not with this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit custom;
            // UnitsByType maps a type to its unit. If that unit is a resistivity unit, the number
            // is converted into it and passed to the type's constructor taking one double.
            // Activator.CreateInstance throws MissingMethodException if no such constructor
            // exists.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out custom) && custom.Dimension == Dimension.ElectricalResistivity)
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, custom.Id).Value });
            
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores the text from ToInvariantAsIsString under the member name
        /// Value, in place of the raw double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing is bound to the resistivity dimension and the invariant culture, and the
                // result is then rescaled to ohm metres. Text in another resistivity unit is
                // therefore converted, not stored as it reads.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricalResistivity, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmMetre).Value;
            }
        }


        /// <summary>
        /// Represents a value of <see cref="ElectricalResistivity"/> dimension measured in <see cref="ElectricalResistivityUnit.OhmMetre"/>.
        /// </summary>
        public static readonly ElectricalResistivityOhmMetreValue Zero = new ElectricalResistivityOhmMetreValue(0);
    }

    /// <summary>
    /// Counterpart of ElectricalResistivityOhmMetreValue with ohm centimetres as the fixed unit.
    /// Each member follows the same route through DimValue, so a change made to one struct has a
    /// matching place here.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [global::System.ComponentModel.TypeConverterAttribute(typeof(ElectricalResistivityOhmCentimetreValueTypeConverter))]
    public struct ElectricalResistivityOhmCentimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit cast variants

        /// <summary>
        /// Tags the number with the OhmCentimetre id; the unit is never stored in the struct.
        /// </summary>
        public static implicit operator DimValue(ElectricalResistivityOhmCentimetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator ElectricalResistivityOhmCentimetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricalResistivity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricalResistivity));

            // After the dimension check, the number is rescaled into ohm centimetres; with the
            // standard factor, a DimValue of 2 ohm metres arrives as 200.
            return new ElectricalResistivityOhmCentimetreValue(value.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmCentimetre).Value);
        }

        public static implicit operator ElectricalResistivityValue(ElectricalResistivityOhmCentimetreValue value)
        {
            return new ElectricalResistivityValue(value.Value, value.Unit);
        }
        
        public static implicit operator ElectricalResistivityOhmCentimetreValue(ElectricalResistivityValue value)
        {
            // The general value is converted to ohm centimetres first, so its own unit is lost
            // even though this cast is implicit.
            return new ElectricalResistivityOhmCentimetreValue(value.ConvertTo(ElectricalResistivityUnit.OhmCentimetre).Value);
        }
        #endregion



        /// <summary>
        /// The raw number is in ohm centimetres, and a bare double converted the other way is read
        /// as ohm centimetres.
        /// </summary>
        public static implicit operator double(ElectricalResistivityOhmCentimetreValue value)
        {
            return value.Value;
        }

        public static implicit operator ElectricalResistivityOhmCentimetreValue(double value)
        {
            return new ElectricalResistivityOhmCentimetreValue(value);
        }

        public static bool operator ==(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static ElectricalResistivityOhmCentimetreValue operator -(ElectricalResistivityOhmCentimetreValue dv)
        {
            return new ElectricalResistivityOhmCentimetreValue(-dv.Value);
        }

        public static ElectricalResistivityOhmCentimetreValue operator +(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            // Returns through the explicit cast, which converts into ohm centimetres. Both
            // operands share that unit, so the sum is simply 10 + 5 = 15.
            return (ElectricalResistivityOhmCentimetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricalResistivityOhmCentimetreValue operator -(ElectricalResistivityOhmCentimetreValue left, ElectricalResistivityOhmCentimetreValue right)
        {
            return (ElectricalResistivityOhmCentimetreValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricalResistivityOhmCentimetreValue operator *(ElectricalResistivityOhmCentimetreValue left, double right)
        {
            return new ElectricalResistivityOhmCentimetreValue(left.Value * right);
        }

        public static ElectricalResistivityOhmCentimetreValue operator *(double left, ElectricalResistivityOhmCentimetreValue right)
        {
            return new ElectricalResistivityOhmCentimetreValue(left * right.Value);
        }

        public static DimValue operator *(ElectricalResistivityOhmCentimetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricalResistivityOhmCentimetreValue operator /(ElectricalResistivityOhmCentimetreValue left, double right)
        {
            // Same round trip as the ohm metre struct: 300 / 3 gives 100 ohm centimetres, and
            // division by zero gives an infinity or NaN.
            return (ElectricalResistivityOhmCentimetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricalResistivityOhmCentimetreValue right)
        {
            // The quotient has the inverse dimension, so it stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricalResistivityOhmCentimetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }


        public static bool TryParse(string s, out ElectricalResistivityOhmCentimetreValue dv)
        {
            bool max;
            DimValue maxValue;
            // A bare number is read as ohm centimetres; on failure dv is 0 ohm centimetres and
            // false is returned.
            if (max = DimValue.TryParse(s, ElectricalResistivityOhmCentimetreUnit.Instance.Id, out maxValue)) 
                dv = (ElectricalResistivityOhmCentimetreValue)maxValue;
            else
                dv = default(ElectricalResistivityOhmCentimetreValue);
            return max;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricalResistivityOhmCentimetreValue dv)
        {
            bool max;
            DimValue maxValue;
            // A successful parse in any resistivity unit is rescaled to ohm centimetres by the
            // explicit cast.
            if (max = DimValue.TryParse(s, provider, preferences, ElectricalResistivityOhmCentimetreUnit.Instance.Id, out maxValue))
                dv = (ElectricalResistivityOhmCentimetreValue)maxValue;
            else
                dv = default(ElectricalResistivityOhmCentimetreValue);
            return max;
        }

        public static ElectricalResistivityOhmCentimetreValue Parse(string s)
        {
            return (ElectricalResistivityOhmCentimetreValue)DimValue.Parse(s, ElectricalResistivityOhmCentimetreUnit.Instance.Id);
        }

        public static ElectricalResistivityOhmCentimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricalResistivityOhmCentimetreValue)DimValue.Parse(s, ElectricalResistivityOhmCentimetreUnit.Instance.Id, provider, preferences);
        }

        #region Constructors

        /// <summary>
        /// The number is taken to be in ohm centimetres.
        /// </summary>
        public ElectricalResistivityOhmCentimetreValue(double value)
        {
            this.Value = value;
        }


        /// <summary>
        /// The string is parsed with ohm centimetres as the default unit, as Parse does; any
        /// resistivity unit is accepted and rescaled to ohm centimetres.
        /// </summary>
        public ElectricalResistivityOhmCentimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)ElectricalResistivityUnit.OhmCentimetre, provider, preferences);
            this.Value = value.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmCentimetre).Value;
        }
        #endregion

        public double Value { get; set; }
        public ElectricalResistivityUnit Unit { get { return ElectricalResistivityUnit.OhmCentimetre; } }
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        IDimUnit IDimValue.DimUnit { get {  return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        public ElectricalResistivityOhmCentimetreValue Abs()
        {
            return new ElectricalResistivityOhmCentimetreValue(Math.Abs(Value));
        }

        ///<summary>
        /// Converts the value to its corresponding <see cref="ElectricalResistivityValue"/> in default units. If the value was already
        /// in default units, just returns itself.
        ///</summary>
        public ElectricalResistivityValue ToStandardUnit()
        {
            // If the repository does not mark ohm centimetres as standard, the value is rescaled
            // into ohm metres. With the standard factor, 150 ohm centimetres becomes 1.5 ohm
            // metres.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            // This target is ohm metres in both structs; it is not this struct's own unit.
            return (ElectricalResistivityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricalResistivityUnit.OhmMetre);
        }

        ///<summary>
        /// Converts the value to its corresponding <see cref="ElectricalResistivityValue"/> in given unit.
        ///</summary>
        public ElectricalResistivityValue ConvertTo(ElectricalResistivityUnit unit)
        {
            return (ElectricalResistivityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the value is convertible to the specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Depends only on ohm centimetres and the target id, not on Value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Returns the struct unchanged, still in ohm centimetres.
            return this;
        }

        public int CompareTo(object other)
        {
            // Null and objects that are not IDimValue compare as 0, as in the ohm metre struct.
            if (!(other is IDimValue)) return 0;

            var otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue)
                return -1;
            
            if ((DimValue)this > otherValue)
                return 1;
            
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Delegates to DimValue.Equals in the same way, so GetHashCode below follows the same
            // DimValue form.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Uses the same DimValue formatting route and trailing true argument as every overload
            // here.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        
        public string ToInvariantAsIsString()
        {
            // Feeds SerValue's getter, whose text the setter parses back in invariant culture.
            return ((DimValue)this).ToInvariantAsIsString();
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
            return ToString(provider, null);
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
            // Returns the number in ohm centimetres, not in the standard unit.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The order of checks matches the ohm metre struct, ending in a registered custom type
            // or NotSupportedException.
            if (conversionType == typeof(ElectricalResistivityValue))
                return (ElectricalResistivityValue)this;
            
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // As before, IDimValue is answered with a boxed DimValue rather than this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit custom;
            // A registered custom resistivity type receives the number converted into its own unit
            // through its one-double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out custom) && custom.Dimension == Dimension.ElectricalResistivity)
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, custom.Id).Value });
            
            throw new NotSupportedException();
        }

        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Persists the text from ToInvariantAsIsString under the data member name Value.
                return ToInvariantAsIsString();
            }
            set
            {
                // Accepts text in any resistivity unit, parsed with the invariant culture.
                DimValue dimValue = DimValue.Parse(value, Dimension.ElectricalResistivity, CultureInfo.InvariantCulture, null);
                // Rescales into ohm centimetres, so text parsed as 1 ohm metre is stored as 100.
                this.Value = dimValue.ConvertTo((DimUnitId)ElectricalResistivityUnit.OhmCentimetre).Value;
            }
        }


        /// <summary>
        /// Represents a value of <see cref="ElectricalResistivity"/> dimension measured in <see cref="ElectricalResistivityUnit.OhmCentimetre"/>.
        /// </summary>
        public static readonly ElectricalResistivityOhmCentimetreValue Zero = new ElectricalResistivityOhmCentimetreValue(0);
    }
}
