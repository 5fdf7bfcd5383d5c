using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{   
    /// <summary>
    /// DimValue that has the unit, 'square centimetre'
    /// </summary> 
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]

    [TypeConverter(typeof(SquareSquareCentimetreValueTypeConverter))]
    public struct SquareSquareCentimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {      
        /// <summary>
        /// Holds the same state as default(SquareSquareCentimetreValue) and as the value a failed
        /// TryParse hands back, since all three have a Value of 0.
        /// </summary>
        public static readonly SquareSquareCentimetreValue Zero = new SquareSquareCentimetreValue(0d);          
        
        #region Type conversions
        
        public static implicit operator DimValue(SquareSquareCentimetreValue value)
        {
            // Pairs the stored number with this type's fixed unit id without rescaling it, so 3
            // becomes a DimValue of 3 in the SquareCentimetre unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        
        public static explicit operator SquareSquareCentimetreValue(DimValue value)
        {
            // Only the dimension is checked, so a DimValue in any Square unit is accepted and
            // converted below; a value of any other dimension throws InvalidCastException with the
            // IncompatibleUnits message.
            if (value.DimUnit.Dimension != Dimension.Square)
            {
                throw new InvalidCastException(
                          string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));
            }

            // Only the number survives the conversion, because the struct has no field for a unit.
            return new SquareSquareCentimetreValue(value.ConvertTo((DimUnitId)SquareUnit.SquareCentimetre).Value);
        }
              
        public static implicit operator SquareValue(SquareSquareCentimetreValue value)
        {
            // The SquareValue gets the same number with SquareCentimetre as its unit; nothing is
            // rescaled.
            return new SquareValue(value.Value, value.Unit);            
        }

        public static implicit operator SquareSquareCentimetreValue(SquareValue value)
        {
            // The SquareValue is converted to SquareCentimetre before its number is taken, so a
            // value held in another unit is not copied over unchanged.
            return new SquareSquareCentimetreValue(value.ConvertTo(SquareUnit.SquareCentimetre).Value);            
        }
        #endregion

        #region double operators
        public static implicit operator double(SquareSquareCentimetreValue value)
        {
            // Drops the unit: 12.5 square centimetres becomes the plain 12.5, and any caller that
            // then mixes units must keep track of them itself.
            return value.Value;
        }

        public static implicit operator SquareSquareCentimetreValue(double value)
        {
            // A bare number is read as square centimetres, so assigning 7 yields 7 square
            // centimetres with no check on where the number came from.
            return new SquareSquareCentimetreValue(value);
        }
        #endregion

        #region relational operators

        public static bool operator ==(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            // Both sides carry the same unit, so each relational operator hands the comparison to
            // DimValue's matching operator, which decides the outcome for every input, NaN and
            // infinities included.
            return ((DimValue)left == (DimValue)right);
        }

        public static bool operator !=(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            return ((DimValue)left != (DimValue)right);
        }

        public static bool operator <(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            return ((DimValue)left < (DimValue)right);
        }

        public static bool operator <=(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            return ((DimValue)left <= (DimValue)right);
        }

        public static bool operator >(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            return ((DimValue)left > (DimValue)right);
        }

        public static bool operator >=(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            return ((DimValue)left >= (DimValue)right);
        }
        #endregion

        #region arithmetic operators
        // unary
        public static SquareSquareCentimetreValue operator -(SquareSquareCentimetreValue dv)
        {
            // Negation acts on the number alone because the unit is fixed; negating 4 gives -4
            // square centimetres.
            return new SquareSquareCentimetreValue(-dv.Value);
        }

        // addition/substraction
        public static SquareSquareCentimetreValue operator +(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            // The sum is formed as a DimValue and cast back, so it passes the Square dimension
            // check and is converted to square centimetres before being stored.
            return ((SquareSquareCentimetreValue)((DimValue)left + (DimValue)right));
        }

        public static SquareSquareCentimetreValue operator -(SquareSquareCentimetreValue left, SquareSquareCentimetreValue right)
        {
            // Subtraction follows the same path as addition, including the checking cast back.
            return ((SquareSquareCentimetreValue)((DimValue)left - (DimValue)right));
        }

        // multiplication/division
        public static SquareSquareCentimetreValue operator *(SquareSquareCentimetreValue left, double right)
        {
            // Scaling by a plain number stays in this type without going through DimValue: 2.5
            // times 4 gives 10 square centimetres.
            return new SquareSquareCentimetreValue(left.Value * right);
        }

        public static SquareSquareCentimetreValue operator *(double left, SquareSquareCentimetreValue right)
        {
            // The double-first order gives the same result, so 4 times 2.5 is also 10.
            return new SquareSquareCentimetreValue(left * right.Value);
        }

        public static DimValue operator *(SquareSquareCentimetreValue left, DimValue right)
        {
            // The product stays a general DimValue and is not cast back, so its dimension is
            // whatever DimValue's multiplication produces.
            return ((DimValue)left * right);
        }

        public static SquareSquareCentimetreValue operator /(SquareSquareCentimetreValue left, double right)
        {
            // Unlike multiplication by a double, the quotient is computed in double and then sent
            // through the explicit DimValue cast; a zero divisor yields infinity or NaN in that
            // double step rather than throwing there.
            return (SquareSquareCentimetreValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        public static DimValue operator /(double left, SquareSquareCentimetreValue right)
        {
            // The double is wrapped in the dimensionless unit before dividing, so the result is a
            // general DimValue with whatever unit DimValue's division gives, not a
            // square-centimetre value.
            return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right);
        }

        public static DimValue operator /(SquareSquareCentimetreValue left, DimValue right)
        {
            // Dividing by any dimensioned value returns DimValue's result without a cast back.
            return ((DimValue)left / right);
        }
        #endregion

        #region Parsing functions
        public static bool TryParse(string s, out SquareSquareCentimetreValue dv)
        {
            bool result;

            DimValue val;

            // The unit id argument here is SquareSquareCentimetreUnit.Instance.Id; the parsed
            // DimValue is then cast, which checks the dimension and converts to square
            // centimetres.
            result = DimValue.TryParse(s, SquareSquareCentimetreUnit.Instance.Id, out val);

            if (result)
            {
                // If the parsed value is not of the Square dimension, this cast throws
                // InvalidCastException instead of the method returning false.
                dv = (SquareSquareCentimetreValue)val;
                return result;
            }
            else
            {
                // On failure dv is the default struct with Value 0, which looks the same as a
                // parsed zero, so callers must rely on the returned flag.
                dv = new SquareSquareCentimetreValue();
                return result;
            }
        }
        public static bool TryParse(string  s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareCentimetreValue dv)
        {
            bool result;

            DimValue val;

            // Follows the overload above, with the format provider and preferences forwarded to
            // DimValue.TryParse.
            result = DimValue.TryParse(s, provider, preferences, SquareSquareCentimetreUnit.Instance.Id, out val);

            if (result)
            {
                dv = (SquareSquareCentimetreValue)val;
                return result;
            }
            else
            {
                dv = new SquareSquareCentimetreValue();
                return result;
            }
        }

        public static SquareSquareCentimetreValue Parse(string s)
        {
            // Errors from DimValue.Parse propagate to the caller; a parsed value goes through the
            // same checking cast as in TryParse.
            return ((SquareSquareCentimetreValue)DimValue.Parse(s, SquareSquareCentimetreUnit.Instance.Id));
        }
        public static SquareSquareCentimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Provider and preferences are forwarded, preferences defaulting to null, and the
            // result is cast as above.
            return ((SquareSquareCentimetreValue)DimValue.Parse(s, SquareSquareCentimetreUnit.Instance.Id, provider, preferences));
        }
        #endregion
        
        #region Constructors
        public SquareSquareCentimetreValue(double value)
        {
            // Stores the number as given; no unit is involved because the type fixes it.
            Value = value;
        }

        /// <summary>
        /// As in Parse, the text is read with square centimetres as the default unit, then
        /// rescaled to square centimetres.
        /// </summary>
        public SquareSquareCentimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue val = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareCentimetre, provider, preferences);
            // Unlike the cast from DimValue, this path calls ConvertTo without checking the
            // dimension first, so a value of another dimension is left to ConvertTo to handle.
            Value = val.ConvertTo((DimUnitId)SquareUnit.SquareCentimetre).Value;
        }
        #endregion
        
        #region Other functions
        /// <summary>
        /// The only state of the struct; the setter is public, so a copy kept in a field can be
        /// changed in place, and DataContract serialization skips this property because it has no
        /// DataMember attribute.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Serialized under the name Value in place of the double, as the text from DimValue's
        /// invariant as-is formatting.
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
                // Reading parses against the Square dimension with the invariant culture rather
                // than a fixed unit, then converts, so stored text in any Square unit that
                // DimValue.Parse reads ends up in square centimetres.
                DimValue val = DimValue.Parse(value, Dimension.Square, CultureInfo.InvariantCulture, null);
                Value = val.ConvertTo((DimUnitId)SquareUnit.SquareCentimetre).Value;
            }
        }

        public SquareUnit Unit
        {
            get
            {
                // A constant, not stored, so every instance reports the same unit.
                return SquareUnit.SquareCentimetre;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Looked up in the repository on each access, keyed by this type's unit id.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public SquareSquareCentimetreValue Abs()
        {
            // Math.Abs on the number: -3 becomes 3, and NaN stays NaN.
            return new SquareSquareCentimetreValue(Math.Abs(Value));
        }

        public SquareValue ToStandardUnit()
        {
           // When the repository marks this unit as standard, the value is returned through the
           // implicit SquareValue conversion without rescaling.
           if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            // Otherwise the value is converted to SquareMetre and the converter's result is cast
            // to SquareValue.
            return (SquareValue)DimUnitConverter.Convert(
                (DimValue)this,
                (DimUnitId)SquareUnit.SquareMetre);
        }

        public SquareValue ConvertTo(SquareUnit unit)
        {
            // The result is a SquareValue because this type cannot hold any unit but square
            // centimetres.
            return (SquareValue)DimUnitConverter.Convert(
                (DimValue)this,
                (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only asks the converter whether the conversion exists; nothing is converted.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Takes any unit id and returns the converter's result as IDimValue without the
            // SquareValue cast that the public ConvertTo applies.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
           // Returns this value boxed and unchanged, whatever preferredSystem is.
           return this;
        }
        #endregion

        #region Standard System.Objects overloads

        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // Anything that is not an IDimValue, null included, compares as 0, the same as an
                // equal value.
                return 0;
            }

            // The other value is wrapped in a DimValue so both sides are compared with DimValue's
            // < and > operators.
            DimValue otherInBase = new DimValue((IDimValue)other);

            if (((DimValue)this) < otherInBase)
            {
                return -1;
            }

            if (((DimValue)this) > otherInBase)
            {
                return 1;
            }

            // Neither < nor > held, so the values are reported as equal.
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form; obj is passed on unconverted, so
        /// whether another type counts as equal is decided by DimValue.Equals.
        /// </summary>
        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Every ToString overload delegates to DimValue and passes true as the last argument; the
        /// string-and-provider form satisfies IFormattable.
        /// </summary>
        public override string ToString() { return ((DimValue)this).ToString(true); }
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
        public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }
        #endregion

        #region IConvertible candidates
        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting TypeCode.Object makes Convert.ChangeType send requests for non-primitive
            // types to ToType; the primitive conversions other than double and string throw
            // NotSupportedException.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the number in square centimetres; the provider is not used.
            return Value;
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
            // Calls the public ToString(IFormatProvider, IDimPreferences) with preferences left
            // null.
            return ToString(provider);
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Target types are checked in order: SquareValue, double, DimValue, IDimValue, then
            // unit types registered in the repository.
            if (conversionType == typeof(SquareValue))
            {
                    return (SquareValue)this;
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
                // A request for the IDimValue interface gets a boxed DimValue, not this struct.
                return (DimValue)this;
            }

            IDimUnit unit;
            // For a type listed in DimUnitRepository.UnitsByType whose unit has the Square
            // dimension, the value is converted to that unit and its number passed to the type's
            // constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit)
                 && unit.Dimension == Dimension.Square)
            {
                    // Activator.CreateInstance needs a public constructor on the target type that
                    // takes one double, and throws MissingMethodException otherwise.
                    return Activator.CreateInstance(conversionType,
                        DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            // Any other target type, including a registered unit type of another dimension, is
            // rejected.
            throw new NotSupportedException();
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
        #endregion
        
    }
}
