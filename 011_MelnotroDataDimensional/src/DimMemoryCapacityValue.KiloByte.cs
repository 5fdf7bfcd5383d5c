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
    /// Kilobyte value type for Memory Capacity.
    /// </summary>
    [TypeConverter(typeof(MemoryCapacityKilobyteValueTypeConverter))]
    [Serializable]
    [DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    public struct MemoryCapacityKilobyteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion to DimValue.
        /// </summary>
        public static implicit operator DimValue(MemoryCapacityKilobyteValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Explicit conversion from DimValue.
        /// </summary>
        public static explicit operator MemoryCapacityKilobyteValue(DimValue value)
        {
            // The dimension is checked before converting, so a value from another dimension fails
            // with InvalidCastException instead of failing inside the unit conversion.
            if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
            {
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
            }
            
            // The amount is stored in kilobytes whatever unit the incoming value had. The unit
            // itself is not kept.
            return new MemoryCapacityKilobyteValue(value.ConvertTo(MemoryCapacityUnit.Kilobyte).Value);
        }

        /// <summary>
        /// Implicit conversion to MemoryCapacityValue.
        /// </summary>
        public static implicit operator MemoryCapacityValue(MemoryCapacityKilobyteValue value)
        {
            return new MemoryCapacityValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Implicit conversion from MemoryCapacityValue.
        /// </summary>
        public static implicit operator MemoryCapacityKilobyteValue(MemoryCapacityValue value)
        {
            return new MemoryCapacityKilobyteValue(value.ConvertTo(MemoryCapacityUnit.Kilobyte).Value);
        }
        /// <summary>
        /// Implicit conversion to double.
        /// </summary>
        public static implicit operator double(MemoryCapacityKilobyteValue value)
        {
            // The number carries no unit. Passing it to a megabyte value reads the same number as
            // megabytes.
            return value.Value;
        }
        /// <summary>
        /// Implicit conversion from double.
        /// </summary>
        public static implicit operator MemoryCapacityKilobyteValue(double value)
        {
            // Any double is read as kilobytes: assigning 5.0 gives 5 kilobytes.
            return new MemoryCapacityKilobyteValue(value);
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        /// <summary>
        /// Less than operator.
        /// </summary>
        public static bool operator <(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        /// <summary>
        /// Less than or equal operator.
        /// </summary>
        public static bool operator <=(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        /// <summary>
        /// Greater than operator.
        /// </summary>
        public static bool operator >(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        /// <summary>
        /// Greater than or equal operator.
        /// </summary>
        public static bool operator >=(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Unary negation operator.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator -(MemoryCapacityKilobyteValue dv)
        {
            // Negation works on the raw amount, so negative capacities can result.
            return new MemoryCapacityKilobyteValue(-dv.Value);
        }

        // Binary functions

        /// <summary>
        /// Binary addition operator.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator +(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            // The sum is computed as DimValue and cast back through the explicit operator, which
            // rechecks the dimension and reconverts to kilobytes.
            return (MemoryCapacityKilobyteValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Binary subtraction operator.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator -(MemoryCapacityKilobyteValue left, MemoryCapacityKilobyteValue right)
        {
            return (MemoryCapacityKilobyteValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator *(MemoryCapacityKilobyteValue left, double right)
        {
            // Scaling acts on the raw amount with double arithmetic. An overflow gives infinity
            // and nothing throws.
            return new MemoryCapacityKilobyteValue(left.Value * right);
        }
        /// <summary>
        /// Multiplication operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator *(double left, MemoryCapacityKilobyteValue right)
        {
            return new MemoryCapacityKilobyteValue(left * right.Value);
        }
        /// <summary>
        /// Multiplication operator of value with a dimensional value.
        /// </summary>
        public static DimValue operator *(MemoryCapacityKilobyteValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        /// <summary>
        /// Division operator of value with a unitless constant.
        /// </summary>
        public static MemoryCapacityKilobyteValue operator /(MemoryCapacityKilobyteValue left, double right)
        {
            // Unlike multiplication, the quotient goes through DimValue and the explicit cast.
            // Dividing by zero follows double rules and gives infinity or NaN.
            return (MemoryCapacityKilobyteValue)new DimValue(left.Value / right, left.Unit);
        }
        /// <summary>
        /// Division operator of a unitless constant with a value.
        /// </summary>
        public static DimValue operator /(double left, MemoryCapacityKilobyteValue right)
        {
            // The constant is wrapped as dimensionless, so the result is a general DimValue with
            // the inverse unit, not a memory capacity.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>
        /// Division operator of value with a dimensional value.
        /// </summary>
        public static DimValue operator /(MemoryCapacityKilobyteValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Try-Parse a string, using culture-specific parsing.
        /// </summary>
        public static bool TryParse(string s, out MemoryCapacityKilobyteValue dv)
        {
            if (DimValue.TryParse(s, MemoryCapacityKilobyteUnit.Instance.Id, out var res))
            {
                // The explicit cast runs after a successful parse and throws InvalidCastException
                // if the parsed value is not a memory capacity. A true return therefore never
                // carries a foreign dimension, but this method can still throw.
                dv = ((MemoryCapacityKilobyteValue)res);
                return true;
            }
            // On failure the out value is zero kilobytes. It cannot be told apart from a parsed
            // zero without the return value.
            dv = default(MemoryCapacityKilobyteValue);
            return false;
        }

        /// <summary>
        /// Try-Parse a string, using culture-specific parsing.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityKilobyteValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, MemoryCapacityKilobyteUnit.Instance.Id, out var res))
            {
                dv = (MemoryCapacityKilobyteValue)res;
                return true;
            }
            dv = default(MemoryCapacityKilobyteValue);
            return false;
        }

        /// <summary>
        /// Parse a string, using culture-specific parsing.
        /// </summary>
        public static MemoryCapacityKilobyteValue Parse(string s)
        {
            return (MemoryCapacityKilobyteValue)DimValue.Parse(s, MemoryCapacityKilobyteUnit.Instance.Id);
        }

        /// <summary>
        /// Parse a string, using culture-specific parsing.
        /// </summary>
        public static MemoryCapacityKilobyteValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MemoryCapacityKilobyteValue)DimValue.Parse(s, MemoryCapacityKilobyteUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Create a value with the specified amount, in kilobytes.
        /// </summary>
        public MemoryCapacityKilobyteValue(double value)
        {
            // No range check is made: negative, NaN and infinite amounts are stored as given.
            Value = value;
        }

        /// <summary>
        /// Create a value from a string (using culture-specific parsing).
        /// </summary>
        public MemoryCapacityKilobyteValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var res = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Kilobyte, provider, preferences);

            Value = res.ConvertTo(MemoryCapacityUnit.Kilobyte).Value;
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
                return MemoryCapacityUnit.Kilobyte;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                // The id comes from the fixed kilobyte unit, never from stored state.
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
        /// Returns the absolute value (as a new MemoryCapacityKilobyteValue object).
        /// </summary>
        public MemoryCapacityKilobyteValue Abs()
        {
            return new MemoryCapacityKilobyteValue(Math.Abs(Value));
        }

        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly MemoryCapacityKilobyteValue Zero = new MemoryCapacityKilobyteValue(0);

        /// <summary>
        /// Convert the value to the standard unit of the dimension.
        /// </summary>
        public MemoryCapacityValue ToStandardUnit()
        {
            // If the kilobyte unit is marked standard, this is returned unchanged. Otherwise the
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
            // Unit selection is ignored. The value always stays in kilobytes, whatever system is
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
            // Returns the raw kilobyte number with no conversion: a value of 1.5 gives 1.5.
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
                // Parsing is against the memory-capacity dimension rather than the kilobyte unit
                // id, with the invariant culture and no preferences. Text carrying any memory unit
                // is accepted and converted to kilobytes. Text written by the getter parses back
                // to the same amount.
                var res = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null);

                Value = res.ConvertTo(MemoryCapacityUnit.Kilobyte).Value;
            }
        }



        #endregion

        #endregion




    }
}
