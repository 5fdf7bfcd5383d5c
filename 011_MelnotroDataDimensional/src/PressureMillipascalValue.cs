using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

#nullable enable

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Strongly typed pressure fixed to millipascal. Only the double is stored; the unit is implied
    /// by the type, so every conversion in and out goes through DimValue and the unit repository.
    /// The serialized form is invariant text with its unit, so it can be read back even if written
    /// in another pressure unit.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureMillipascalValueTypeConverter))]
    public struct PressureMillipascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly convert a value of type PressureMillipascalValue to DimValue.
        /// </summary>
        public static implicit operator DimValue(PressureMillipascalValue value)
        {
            // The unit is always millipascal, so the result carries this struct's number
            // unchanged; no scaling happens here.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a DimValue to a value of type PressureMillipascalValue
        /// </summary>
        public static explicit operator PressureMillipascalValue(DimValue value)
        {
            // Only pressure is accepted. Any other dimension throws InvalidCastException rather
            // than producing a number in the wrong unit.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }
            // The value is rescaled to millipascal before the struct is built, because the struct
            // keeps no unit of its own. For example, 2 Pa becomes 2000.
            return new PressureMillipascalValue(value.ConvertTo((DimUnitId) PressureUnit.Millipascal).Value);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureMillipascalValue to PressureValue.
        /// </summary>
        public static implicit operator PressureValue(PressureMillipascalValue value)
        {
            // The value is passed with the millipascal unit rather than rescaled, so the
            // PressureValue keeps millipascal as its unit.
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureValue to PressureMillipascalValue.
        /// </summary>
        public static implicit operator PressureMillipascalValue(PressureValue value)
        {
            // A PressureValue in any pressure unit is rescaled here. For example, 0.5 Pa becomes
            // 500 mPa.
            return new PressureMillipascalValue(value.ConvertTo(PressureUnit.Millipascal).Value);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureMillipascalValue to double.
        /// </summary>
        public static implicit operator double(PressureMillipascalValue value)
        {
            // The raw number is returned without conversion, so it always means millipascal. Using
            // it where another unit is expected gives a wrong result.
            return value.Value;
        }

        /// <summary>
        /// Implicitly convert a value of type double to PressureMillipascalValue.
        /// </summary>
        public static implicit operator PressureMillipascalValue(double value)
        {
            // The double is taken as millipascal as it stands; no unit check or scaling happens.
            return new PressureMillipascalValue(value);
        }

        /// <summary>
        /// Determines if all property values of two DimValue instances are equal.
        /// </summary>
        public static bool operator ==(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            // Equality and ordering are left to DimValue, so these operators follow its rules,
            // including how it handles units and NaN.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Determines if any property values of two DimValue instances are not equal.
        /// </summary>
        public static bool operator !=(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Less-than comparison operator.
        /// </summary>
        public static bool operator <(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Less-than or equal comparison operator.
        /// </summary>
        public static bool operator <=(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Greater-than comparison operator.
        /// </summary>
        public static bool operator >(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Greater-than or equal comparison operator.
        /// </summary>
        public static bool operator >=(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Provides the negated form of this instance.
        /// </summary>
        public static PressureMillipascalValue operator -(PressureMillipascalValue dv)
        {
            // Negating keeps the unit, so there is no need to go through DimValue.
            return new PressureMillipascalValue(-dv.Value);
        }

        /// <summary>
        /// Adds two instances together.
        /// </summary>
        public static PressureMillipascalValue operator +(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            // The sum is computed as a DimValue and cast back. If DimValue returns the sum in
            // another pressure unit, the cast rescales it to millipascal.
            return (PressureMillipascalValue)((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtracts one instance from another.
        /// </summary>
        public static PressureMillipascalValue operator -(PressureMillipascalValue left, PressureMillipascalValue right)
        {
            return (PressureMillipascalValue)((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static PressureMillipascalValue operator *(PressureMillipascalValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the stored value is multiplied
            // directly.
            return new PressureMillipascalValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static PressureMillipascalValue operator *(double left, PressureMillipascalValue right)
        {
            return new PressureMillipascalValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static DimValue operator *(PressureMillipascalValue left, DimValue right)
        {
            // Multiplying by another dimensioned value can change the dimension, so the result
            // stays a general DimValue.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Divides a value by some number.
        /// </summary>
        public static PressureMillipascalValue operator /(PressureMillipascalValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN instead of throwing.
            return (PressureMillipascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a number by a value, which follows dimensional analysis rules.
        /// </summary>
        public static DimValue operator /(double left, PressureMillipascalValue right)
        {
            // The number is made dimensionless first, so the result has the inverse pressure
            // dimension. That result cannot be cast back to this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Divides a value by some number, which follows dimensional analysis rules.
        /// </summary>
        public static DimValue operator /(PressureMillipascalValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Converts the specified string representation of a pressure measurement (in millipascal) to a value of type PressureMillipascalValue. The method returns a value that indicates whether the conversion succeeded.
        /// </summary>
        public static bool TryParse(string s, out PressureMillipascalValue dv)
        {
            // Millipascal is given as the default unit, which is used when the text has no unit.
            var success = DimValue.TryParse(s, PressureMillipascalUnit.Instance.Id, out var dimValue);
            if (success)
            {
                // The cast throws InvalidCastException if the parsed text has a non-pressure unit,
                // even though TryParse would otherwise return false. The two TryParse overloads
                // behave the same way here.
                dv = (PressureMillipascalValue) dimValue;
            }
            else
            {
                // On failure the out value is zero millipascal, which matches the default of the
                // struct.
                dv = default(PressureMillipascalValue);
            }
            return success;
        }

        /// <summary>
        /// Converts the specified string representation of a pressure measurement (in millipascal) to a value of type PressureMillipascalValue. The method returns a value that indicates whether the conversion succeeded.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureMillipascalValue dv)
        {
            // Same as the simpler overload, but with culture and preferences used while parsing.
            var success = DimValue.TryParse(s, provider, preferences, PressureMillipascalUnit.Instance.Id, out var dimValue);
            if (success)
            {
                dv = (PressureMillipascalValue) dimValue;
            }
            else
            {
                dv = default(PressureMillipascalValue);
            }
            return success;
        }

        /// <summary>
        /// Converts the specified string representation of a physical measurement in standard format to a value of type PressureMillipascalValue.
        /// </summary>
        public static PressureMillipascalValue Parse(string s)
        {
            // Parse throws on bad text, and the cast throws on units that are not pressure.
            return (PressureMillipascalValue)DimValue.Parse(s, PressureMillipascalUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string representation of a physical measurement in standard format to a value of type PressureMillipascalValue. Formatting is defined by the provided IFormatProvider.
        /// </summary>
        public static PressureMillipascalValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return (PressureMillipascalValue) DimValue.Parse(s, PressureMillipascalUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the PressureMillipascalValue struct.
        /// </summary>
        public PressureMillipascalValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the PressureMillipascalValue struct using the specified string and format provider.
        /// </summary>
        public PressureMillipascalValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)PressureUnit.Millipascal, provider, preferences);
            
            Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Millipascal).Value;
        }

        /// <summary>
        /// Gets the value stored in this instance.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of this instance.
        /// </summary>
        public PressureUnit Unit => PressureUnit.Millipascal;

        /// <summary>
        /// This always reports millipascal, since the stored number is in that unit.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns the specified value with its absolute value and unit preserved.
        /// </summary>
        public PressureMillipascalValue Abs()
        {
            return new PressureMillipascalValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new value of type PressureValue in standard units.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            // Millipascal is not expected to be the standard unit, so normally the value is
            // converted to pascal. For example, 1500 mPa becomes 1.5 Pa.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return (PressureValue)this;
            }
            return (PressureValue)DimUnitConverter.Convert((DimValue) this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>
        /// Returns a new value of type PressureValue with the specified unit.
        /// </summary>
        public PressureValue ConvertTo(PressureUnit unit)
        {
            // The result keeps the target unit, not millipascal. For example, converting 1000 mPa
            // to pascal gives 1 Pa.
            return (PressureValue)DimUnitConverter.Convert((DimValue) this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines if a value can be converted to the specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// The result is a general DimValue in the target unit, not this struct.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// A fixed-unit type cannot change its unit, so this returns the value unchanged.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No-op
            return this;
        }
        
        /// <summary>
        /// Compares this instance to an other DimValue instance.
        /// </summary>
        public int CompareTo(object? other)
        {
            // Any object that is not an IDimValue, including null, compares as equal (0) instead
            // of throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            var thisAsDimValue = (DimValue) this;
            // The other value is wrapped as a DimValue, so values in other units, such as Pa, are
            // compared by magnitude through DimValue.
            var otherAsDimValue = new DimValue((IDimValue)other!);
            if (thisAsDimValue < otherAsDimValue)
            {
                return -1;
            }
            if (thisAsDimValue > otherAsDimValue)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Determines whether two PressureMillipascalValue objects are equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            // The check is delegated to DimValue, so whether a DimValue or another unit type
            // counts as equal depends on DimValue.Equals.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, which keeps the two consistent.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // The true flag is passed to DimValue on every ToString overload.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Returns a string that represents the current object. Formatting is defined by the provided IFormatProvider.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns a string that represents the current object. Formatting is defined by the provided format string.
        /// </summary>
        public string ToString(string? format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Returns a string that represents the current object. Formatting is defined by the provided format string and IFormatProvider.
        /// </summary>
        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns a string that represents the current object. Formatting is defined by the provided format string, IFormatProvider, and IDimPreferences.
        /// </summary>
        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns a string that represents the current object. Formatting is done in current unit, using the invariant culture, without group symbols, and a maximum of 10 significant digits.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // This is the format written by SerValue. Changing it changes the serialized data.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // The TypeCode is Object, so Convert routes conversions to ToType instead of the
            // numeric paths.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            // There is no unitless meaning for these targets, so they throw. Only double, string
            // and the types listed in ToType are supported.
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            // This uses the ToString(IFormatProvider, preferences) overload with no preferences.
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // The raw number in millipascal is returned.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // The unit is kept by going through PressureValue.
            if (conversionType == typeof(PressureValue))
            {
                return (PressureValue)this;
            }
            if (conversionType == typeof(double))
            {
                // this is basically what Convert.ChangeType() is intended to do but doesn't because, e.g., meters loses the know Unit enum value programmatically on the other side
                return ((IConvertible) this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue) this;
            }
            // Any registered pressure value type is built through its double constructor after
            // converting to that type's unit. The target type must therefore have a public
            // constructor that takes one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Pressure)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
            }
            // Non-pressure and unregistered target types fall through to this exception.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Zero value of the instance.
        /// </summary>
        public static readonly PressureMillipascalValue Zero = new PressureMillipascalValue(0);

        #region Serialization

        /// <summary>
        /// This is serialized as text with its unit under the name "Value", so the double property
        /// itself is not written to the contract.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture is used so the text reads the same way on any machine. The
                // data may carry any pressure unit and is rescaled to millipascal.
                var dimValue = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                
                Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Millipascal).Value;
            }
        }

        #endregion
    }
}
