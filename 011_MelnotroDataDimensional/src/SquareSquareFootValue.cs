/*
 * Holds a double that is always read as an area in square feet, and lets it take part in the
 * DimValue machinery. Comparisons, addition, subtraction, equality, hashing and formatting first
 * turn the struct into a DimValue made of its Value and the SquareFoot unit id, and do the work
 * there. Where a struct comes back, it goes through the explicit DimValue cast, which rejects any
 * dimension but Square and converts the value to square feet. Parsing, data-contract serialization
 * and IConvertible.ToType also go through DimValue, DimUnitConverter and DimUnitRepository. No
 * unit is stored: Value is the only state, and Unit is fixed.
 */
using System;
using System.ComponentModel;
using System.Numerics;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// With DataContract, only members marked DataMember are written, which here is the private
    /// SerValue string, so the serialized form is text rather than the raw double.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SquareSquareFootValueTypeConverter))]
    public struct SquareSquareFootValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(SquareSquareFootValue value)
        {
            // The unit id comes from the fixed Unit, so the DimValue always carries square feet;
            // every operator below that casts to DimValue depends on this.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator SquareSquareFootValue(DimValue value)
        {
            
            // A DimValue of any other dimension cannot be held in square feet, so the cast throws
            // InvalidCastException with the IncompatibleUnits message, filled with the offending
            // unit and Dimension.Square. A Square value in another unit, such as square metres,
            // passes this check and is converted to square feet before its number is kept.
            if (value.DimUnit.Dimension != Dimension.Square)
                throw new InvalidCastException(
                    String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));
            return new SquareSquareFootValue(value.ConvertTo((DimUnitId)SquareUnit.SquareFoot).Value);
        }

        public static implicit operator SquareValue(SquareSquareFootValue value)
        {
            // Keeps the number unchanged and tags it with SquareFoot, so no conversion happens in
            // this direction.
            return new SquareValue(value.Value, value.Unit);
        }

        public static implicit operator SquareSquareFootValue(SquareValue value)
        {
            // Although implicit, this direction converts: a SquareValue in any square unit is
            // first converted to square feet, and only the converted number is kept.
            return new SquareSquareFootValue(value.ConvertTo(SquareUnit.SquareFoot).Value);
        }

        public static implicit operator double(SquareSquareFootValue value)
        {
            return value.Value;
        }
        /// <summary>
        /// Reads any bare double as square feet, so assigning 5 gives 5 square feet.
        /// </summary>
        public static implicit operator SquareSquareFootValue(double value)
        {
            return new SquareSquareFootValue(value);
        }

        // Operator overloads
        public static bool operator ==(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            // Equality and the ordering operators below are decided by DimValue's operators on the
            // wrapped values, not by comparing Value directly.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SquareSquareFootValue operator -(SquareSquareFootValue dv)
        {
            // Negation only flips the sign of Value: 3 becomes -3 square feet, with no trip
            // through DimValue.
            return new SquareSquareFootValue(-dv.Value);
        }

        public static SquareSquareFootValue operator +(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            // Both sides are wrapped as square-foot DimValues and added by DimValue. The sum is
            // cast back through the explicit operator, which checks the dimension again and
            // converts to square feet.
            return (SquareSquareFootValue)((DimValue)left + (DimValue)right);
        }

        public static SquareSquareFootValue operator -(SquareSquareFootValue left, SquareSquareFootValue right)
        {
            return (SquareSquareFootValue)((DimValue)left - (DimValue)right);
        }

        public static SquareSquareFootValue operator *(SquareSquareFootValue left, double right)
        {
            // Scaling by a plain number works on Value directly: 2.5 square feet times 4 gives 10
            // square feet.
            return new SquareSquareFootValue(left.Value * right);
        }

        public static SquareSquareFootValue operator *(double left, SquareSquareFootValue right)
        {
            return new SquareSquareFootValue(left * right.Value);
        }


        public static DimValue operator *(SquareSquareFootValue left, DimValue right)
        {
            // The product is left as a DimValue and not cast back, so its dimension is whatever
            // DimValue's multiplication gives.
            return (DimValue)left * right;
        }

        public static SquareSquareFootValue operator /(SquareSquareFootValue left, double right)
        {
            // Unlike multiplication, this quotient goes through a DimValue and the explicit cast.
            // For example, 10 / 4 builds 2.5 in square feet, and the cast checks the Square
            // dimension and converts to square feet before storing.
            return (SquareSquareFootValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SquareSquareFootValue right)
        {
            // The number is wrapped as a dimensionless DimValue so that DimValue's division can
            // combine it with the square-foot value; the result stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SquareSquareFootValue left, DimValue right)
        {
            return (DimValue)left / right;
        }


        public static bool TryParse(string s, out SquareSquareFootValue dv)
        {             
            DimValue dimValue;
            // The text and SquareSquareFootUnit.Instance.Id go to DimValue.TryParse. On success,
            // the explicit cast still applies its Square check and square-foot conversion.
            if (DimValue.TryParse(s, SquareSquareFootUnit.Instance.Id, out dimValue))
            {                
                dv = (SquareSquareFootValue)dimValue;
                return true;            
            }
            // On failure, dv is the default struct, whose Value is 0.
            dv = default(SquareSquareFootValue);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareFootValue dv)
        {            
            DimValue dimValue;
            // Same flow as the overload above, with the caller's provider and preferences passed
            // on to DimValue.TryParse.
            if (DimValue.TryParse(s, provider, preferences, SquareSquareFootUnit.Instance.Id, out dimValue))
            {                
                dv = (SquareSquareFootValue)dimValue;
                return true;            
            }
            dv = default(SquareSquareFootValue);
            return false;
        }

        public static SquareSquareFootValue Parse(string s)
        {
            // Any exception from DimValue.Parse or from the explicit cast reaches the caller.
            return (SquareSquareFootValue)DimValue.Parse(s, SquareSquareFootUnit.Instance.Id);
        }
        
        public static SquareSquareFootValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {            
            return (SquareSquareFootValue)DimValue.Parse(s, SquareSquareFootUnit.Instance.Id, provider, preferences);
        }
        
        /// <summary>
        /// Has the same state as default(SquareSquareFootValue), since Value is the struct's only
        /// state.
        /// </summary>
        public static readonly SquareSquareFootValue Zero = new SquareSquareFootValue(0);
                            
        public SquareSquareFootValue(double value)
        {
            Value = value;
        }

        public SquareSquareFootValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // This constructor passes the SquareFoot member cast to DimUnitId, not
            // SquareSquareFootUnit.Instance.Id, and makes no dimension check of its own before
            // converting the parsed value to square feet.
            var dv = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareFoot, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)SquareUnit.SquareFoot).Value;
        }        

        // Value
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the text from ToInvariantAsIsString, so the serialized form does not depend
            // on the current culture's number format.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading accepts any text that parses as the Square dimension under the invariant
                // culture, then converts it to square feet, so a stored value in another square
                // unit still loads.
                var dv = DimValue.Parse(value, Dimension.Square, System.Globalization.CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)SquareUnit.SquareFoot).Value;
            }
        }

        public double Value { get; set; }

        /// <summary>
        /// Computed, not stored, so it never differs between instances.
        /// </summary>
        public SquareUnit Unit => SquareUnit.SquareFoot;
        
        // Structure IDimValue Members        
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looked up in DimUnitRepository.Units by the square-foot id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        
        public SquareSquareFootValue Abs()
        {
            return new SquareSquareFootValue(Math.Abs(Value));
        }

        public SquareValue ToStandardUnit()
        {
            // If the registered square-foot unit is marked standard, the value is returned through
            // the implicit SquareValue conversion; otherwise it is converted to square metres.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (SquareValue)DimUnitConverter.Convert(this, (DimUnitId)SquareUnit.SquareMetre);
        }

        public SquareValue ConvertTo(SquareUnit unit)
        {
            return (SquareValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }
        
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit pair is checked; Value plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No unit is ever picked: the value stays in square feet whatever preferredSystem
            // holds.
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as 0 instead of throwing.
            if (!(other is IDimValue))
                return 0;
            // The other value is wrapped in a DimValue and compared with the less-than and
            // greater-than operators; when neither holds, the result is 0.
            var otherDimValue = new DimValue((IDimValue)other);
            if (this < otherDimValue)
                return -1;
            if (this > otherDimValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Both Equals and GetHashCode defer to the DimValue form, so they follow DimValue's
            // own rules.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Each ToString overload formats the DimValue form and tells it not to convert the
            // unit.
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

        public string ToInvariantAsIsString()
        {
            // Supplies the text that SerValue writes during serialization.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        // IConvertible -------------------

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
            // Calls the ToString(provider, preferences) overload with preferences left null.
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
            // Returns the raw square-foot number; provider is ignored.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks run in order: SquareValue, double, DimValue, IDimValue. A request for
            // IDimValue is answered with a boxed DimValue, not this struct.
            if (conversionType == typeof (SquareValue))
                return (SquareValue)this;
            if (conversionType == typeof (double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof (DimValue))
                return (DimValue)this;
            if (conversionType == typeof (IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // Any other type must be mapped by UnitsByType to a unit of the Square dimension. The
            // value is converted to that unit, and Activator.CreateInstance builds the type with
            // the converted number as its single argument, so the type needs a matching
            // constructor. A type that is not found, or is found with another dimension, ends in
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Square)
                return Activator.CreateInstance(conversionType, (DimUnitConverter.Convert(this, unit.Id)).Value);
                        
            throw new NotSupportedException();
        }
        
    }
}
