using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Megabyte value type for Memory Capacity.
    /// </summary>
    [TypeConverter(typeof(MemoryCapacityMegabyteValueTypeConverter))]
    [Serializable]
    [DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    public struct MemoryCapacityMegabyteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion to DimValue.
        /// </summary>
        public static implicit operator DimValue(MemoryCapacityMegabyteValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Explicit conversion from DimValue.
        /// </summary>
        public static explicit operator MemoryCapacityMegabyteValue(DimValue value)
        {
            // The dimension is checked before converting, so a value from another dimension fails
            // with InvalidCastException instead of failing inside the unit conversion.
            if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
            {
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
            }
            
            // The amount is stored in megabytes whatever unit the incoming value had. The unit
            // itself is not kept.
            return new MemoryCapacityMegabyteValue(value.ConvertTo(MemoryCapacityUnit.Megabyte).Value);
        }

        /// <summary>
        /// Implicit conversion to MemoryCapacityValue.
        /// </summary>
        public static implicit operator MemoryCapacityValue(MemoryCapacityMegabyteValue value)
        {
            return new MemoryCapacityValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Implicit conversion from MemoryCapacityValue.
        /// </summary>
        public static implicit operator MemoryCapacityMegabyteValue(MemoryCapacityValue value)
        {
            return new MemoryCapacityMegabyteValue(value.ConvertTo(MemoryCapacityUnit.Megabyte).Value);
        }
        /// <summary>
        /// Implicit conversion to double.
        /// </summary>
        public static implicit operator double(MemoryCapacityMegabyteValue value)
        {
            // The number carries no unit. Passing it to a kilobyte value reads the same number as
            // kilobytes.
            return value.Value;
        }
        /// <summary>
        /// Implicit conversion from double.
        /// </summary>
        public static implicit operator MemoryCapacityMegabyteValue(double value)
        {
            // Any double is read as megabytes: assigning 5.0 gives 5 megabytes.
            return new MemoryCapacityMegabyteValue(value);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        /// <summary>
        /// Less than or equal operator.
        /// </summary>
        public static bool operator <=(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        /// <summary>
        /// Greater than or equal operator.
        /// </summary>
        public static bool operator >=(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation operator.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator -(MemoryCapacityMegabyteValue dv)
        {
            // Negation works on the raw amount, so negative capacities can result.
            return new MemoryCapacityMegabyteValue(-dv.Value);
        }

        // Binary functions

        /// <summary>
        /// Binary addition operator.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator +(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            // The sum is computed as DimValue and cast back through the explicit operator, which
            // rechecks the dimension and reconverts to megabytes.
            return (MemoryCapacityMegabyteValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Binary subtraction operator.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator -(MemoryCapacityMegabyteValue left, MemoryCapacityMegabyteValue right)
        {
            return (MemoryCapacityMegabyteValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator *(MemoryCapacityMegabyteValue left, double right)
        {
            // Scaling acts on the raw amount with double arithmetic. An overflow gives infinity
            // and nothing throws.
            return new MemoryCapacityMegabyteValue(left.Value * right);
        }
        /// <summary>
        /// Multiplication operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator *(double left, MemoryCapacityMegabyteValue right)
        {
            return new MemoryCapacityMegabyteValue(left * right.Value);
        }
        /// <summary>
        /// Multiplication operator of value with a dimensional value.
        /// </summary>
        public static DimValue operator *(MemoryCapacityMegabyteValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        /// <summary>
        /// Division operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityMegabyteValue operator /(MemoryCapacityMegabyteValue left, double right)
        {
            // Unlike multiplication, the quotient goes through DimValue and the explicit cast.
            // Dividing by zero follows double rules and gives infinity or NaN.
            return (MemoryCapacityMegabyteValue)new DimValue(left.Value / right, left.Unit);
        }
        /// <summary>
        /// Division operator of a unitless constant with a value.
        /// </summary>
        public static DimValue operator /(double left, MemoryCapacityMegabyteValue right)
        {
            // The constant is wrapped as dimensionless, so the result is a general DimValue with
            // the inverse unit, not a memory capacity.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>
        /// Division operator of value with a dimensional value.
        /// </summary>
        public static DimValue operator /(MemoryCapacityMegabyteValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Try-Parse a string, using culture-specific parsing.
        /// </summary>
        public static bool TryParse(string s, out MemoryCapacityMegabyteValue dv)
        {
            if (DimValue.TryParse(s, MemoryCapacityMegabyteUnit.Instance.Id, out var res))
            {
                // The explicit cast runs after a successful parse and throws InvalidCastException
                // if the parsed value is not a memory capacity. A true return therefore never
                // carries a foreign dimension, but this method can still throw.
                dv = ((MemoryCapacityMegabyteValue)res);
                return true;
            }
            // On failure the out value is zero megabytes. It cannot be told apart from a parsed
            // zero without the return value.
            dv = default(MemoryCapacityMegabyteValue);
            return false;
        }

        /// <summary>
        /// Try-Parse a string, using culture-specific parsing.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityMegabyteValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, MemoryCapacityMegabyteUnit.Instance.Id, out var res))
            {
                dv = (MemoryCapacityMegabyteValue)res;
                return true;
            }
            dv = default(MemoryCapacityMegabyteValue);
            return false;
        }

        /// <summary>
        /// Parse a string, using culture-specific parsing.
        /// </summary>
        public static MemoryCapacityMegabyteValue Parse(string s)
        {
            return (MemoryCapacityMegabyteValue)DimValue.Parse(s, MemoryCapacityMegabyteUnit.Instance.Id);
        }

        /// <summary>
        /// Parse a string, using culture-specific parsing.
        /// </summary>
        public static MemoryCapacityMegabyteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MemoryCapacityMegabyteValue)DimValue.Parse(s, MemoryCapacityMegabyteUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Create a value with the specified amount, in megabytes.
        /// </summary>
        public MemoryCapacityMegabyteValue(double value)
        {
            // No range check is made: negative, NaN and infinite amounts are stored as given.
            Value = value;
        }

        /// <summary>
        /// Create a value from a string (using culture-specific parsing).
        /// </summary>
        public MemoryCapacityMegabyteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var res = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Megabyte, provider, preferences);

            Value = res.ConvertTo(MemoryCapacityUnit.Megabyte).Value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measurement (Dimension.MemoryCapacity).
        /// </summary>
        public MemoryCapacityUnit Unit
        {
            get
            {
                return MemoryCapacityUnit.Megabyte;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                // The id comes from the fixed megabyte unit, never from stored state.
                return Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // The unit descriptor is looked up in the repository on every call and is not
                // cached here.
                return DimUnitRepository.Units[Unit];
            }
        }

        /// <summary>
        /// Returns the absolute value (as a new MemoryCapacityMegabyteValue object).
        /// </summary>
        public MemoryCapacityMegabyteValue Abs()
        {
            return new MemoryCapacityMegabyteValue(Math.Abs(Value));
        }

        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly MemoryCapacityMegabyteValue Zero = new MemoryCapacityMegabyteValue(0);

        /// <summary>
        /// Convert the value to the standard unit of the dimension.
        /// </summary>
        public MemoryCapacityValue ToStandardUnit()
        {
            // If the megabyte unit is marked standard, this is returned unchanged. Otherwise the
            // value is converted to bits.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            // Bit is used here as the standard unit of the memory-capacity dimension.
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, MemoryCapacityUnit.Bit);
        }

        /// <summary>
        /// Converts the value to the specified unit. (throws InvalidOperationException if the conversion is not possible).
        /// </summary>
        public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
        {
            return (MemoryCapacityValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Explains whether the value can be converted to the specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(((IDimValue)this).DimUnitId, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }


        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unit selection is ignored. The value always stays in megabytes, whatever system is
            // preferred.
            return this;
        }

        /// <summary>
        /// Compare to another value. If the other value is not a dimensional value, returns 0.
        /// </summary>
        public int CompareTo(object other)
        {
            // Helps us get a reasonable sort when there are different dimension values in a list (mix of values and zeroes for example):
            if (!(other is IDimValue)) return 0;

            // The other value is wrapped in a DimValue, so values held in other memory units are
            // compared by DimValue's rules, not by raw Value.
            DimValue otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue) return -1;
            if ((DimValue)this > otherValue) return 1;

            return 0;

        }

        /// <summary>
        /// Equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality and hashing both go through DimValue, so they stay consistent with == and
            // with each other.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hash key.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Create a brief, culture-specific string representation of the value, using numeric format (auto-select unit system from preferences).
        /// </summary>
        public override string ToString()
        {
            // The true flag is passed through on every ToString overload. Its meaning lies in
            // DimValue.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Create a string representation of the value, in specified format provider, using numeric format (auto-select unit system from preferences).
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Create a string representation of the value, using specified format string (using numeric format; don't append unit abbreviation; auto-select unit system from preferences).
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Create a string representation of the value, using specified format string and format provider (using numeric format; don't append unit abbreviation; auto-select unit system from preferences).
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Create a string representation of the value, using specified format string and format provider (using numeric format; don't append unit abbreviation).
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Create a culture-invariant string representation, which does not select any unit system, and does not append unit.
        /// The string can be decoded with this dimensional value type, but the value is identical, not just equal (round trip roundingness is assumed).
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }



        /// <summary>
        /// TypeCode.Object makes Convert.ChangeType call ToType. It never calls the primitive
        /// converters, which all throw.
        /// </summary>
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
            // String conversion is culture-specific and not the invariant serialized form.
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
            // Returns the raw megabyte number with no conversion: a value of 1.5 gives 1.5.
            return Value;
        }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checked before the repository lookup, so MemoryCapacityValue always goes through the
            // implicit operator.
            if (conversionType == typeof(MemoryCapacityValue))
            {
                return (MemoryCapacityValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                // A request for the IDimValue interface returns a DimValue rather than this
                // struct, so callers get the general type.
                return (DimValue)this;
            }
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.MemoryCapacity)
            {
                // This branch is for registered value types of the memory-capacity dimension. The
                // target must have a constructor taking one double, otherwise
                // Activator.CreateInstance throws. The amount is first converted into the target's
                // unit.
                return Activator.CreateInstance(conversionType, (DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value));
            }
            throw new NotSupportedException();
        }

        #region Serialization

        #region Serialized Members

        /// <summary>
        /// The wire member is this private string, named "Value". The public double Value is not a
        /// data member. Renaming either this member or its Name stops existing serialized data from
        /// loading.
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
                // Parsing is against the memory-capacity dimension rather than the megabyte unit
                // id, with the invariant culture and no preferences. Text carrying any memory unit
                // is accepted and converted to megabytes. Text written by the getter parses back
                // to the same amount.
                var res = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null);

                Value = res.ConvertTo(MemoryCapacityUnit.Megabyte).Value;
            }
        }



        #endregion

        #endregion




    }
}
