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
    /// Strongly typed pressure fixed to micropascal. Only the double is stored; the unit is implied
    /// by the type, so every conversion goes through DimValue and the unit repository. The
    /// serialized form is invariant text with its unit.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureMicropascalValueTypeConverter))]
    public struct PressureMicropascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly convert a value of type PressureMicropascalValue to DimValue.
        /// </summary>
        public static implicit operator DimValue(PressureMicropascalValue value)
        {
            // The unit is always micropascal, so the number is passed on without scaling.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a DimValue to a value of type PressureMicropascalValue
        /// </summary>
        public static explicit operator PressureMicropascalValue(DimValue value)
        {
            // Only pressure is accepted. Other dimensions throw InvalidCastException instead of
            // being taken as micropascal.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }
            // The value is rescaled to micropascal because the struct keeps no unit. For example,
            // 2 mPa becomes 2000.
            return new PressureMicropascalValue(value.ConvertTo((DimUnitId) PressureUnit.Micropascal).Value);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureMicropascalValue to PressureValue.
        /// </summary>
        public static implicit operator PressureValue(PressureMicropascalValue value)
        {
            // The value is passed with the micropascal unit and is not rescaled.
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureValue to PressureMicropascalValue.
        /// </summary>
        public static implicit operator PressureMicropascalValue(PressureValue value)
        {
            // A value in any pressure unit is rescaled. For example, 0.003 Pa becomes 3000 µPa.
            return new PressureMicropascalValue(value.ConvertTo(PressureUnit.Micropascal).Value);
        }

        /// <summary>
        /// Implicitly convert a value of type PressureMicropascalValue to double.
        /// </summary>
        public static implicit operator double(PressureMicropascalValue value)
        {
            // The raw number means micropascal. Mixing it with numbers in another unit gives wrong
            // results.
            return value.Value;
        }

        /// <summary>
        /// Implicitly convert a value of type double to PressureMicropascalValue.
        /// </summary>
        public static implicit operator PressureMicropascalValue(double value)
        {
            // The double is taken as micropascal as it stands.
            return new PressureMicropascalValue(value);
        }

        /// <summary>
        /// Determines if all property values of two DimValue instances are equal.
        /// </summary>
        public static bool operator ==(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            // Equality and ordering follow DimValue's rules.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Determines if any property values of two DimValue instances are not equal.
        /// </summary>
        public static bool operator !=(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Less-than comparison operator.
        /// </summary>
        public static bool operator <(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Less-than or equal comparison operator.
        /// </summary>
        public static bool operator <=(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Greater-than comparison operator.
        /// </summary>
        public static bool operator >(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Greater-than or equal comparison operator.
        /// </summary>
        public static bool operator >=(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Provides the negated form of this instance.
        /// </summary>
        public static PressureMicropascalValue operator -(PressureMicropascalValue dv)
        {
            // Negating keeps the unit, so DimValue is not needed here.
            return new PressureMicropascalValue(-dv.Value);
        }

        /// <summary>
        /// Adds two instances together.
        /// </summary>
        public static PressureMicropascalValue operator +(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            // The result comes back through DimValue and is rescaled to micropascal if needed.
            return (PressureMicropascalValue)((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtracts one instance from another.
        /// </summary>
        public static PressureMicropascalValue operator -(PressureMicropascalValue left, PressureMicropascalValue right)
        {
            return (PressureMicropascalValue)((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static PressureMicropascalValue operator *(PressureMicropascalValue left, double right)
        {
            // Scaling by a plain number keeps the unit.
            return new PressureMicropascalValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static PressureMicropascalValue operator *(double left, PressureMicropascalValue right)
        {
            return new PressureMicropascalValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a value with some number.
        /// </summary>
        public static DimValue operator *(PressureMicropascalValue left, DimValue right)
        {
            // Multiplying by another dimensioned value can change the dimension, so the result
            // stays a general DimValue.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Divides a value by some number.
        /// </summary>
        public static PressureMicropascalValue operator /(PressureMicropascalValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN.
            return (PressureMicropascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a number by a value, which follows dimensional analysis rules.
        /// </summary>
        public static DimValue operator /(double left, PressureMicropascalValue right)
        {
            // The result has the inverse pressure dimension and cannot be cast back to this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Divides a value by some number, which follows dimensional analysis rules.
        /// </summary>
        public static DimValue operator /(PressureMicropascalValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Converts the specified string representation of a pressure measurement (in micropascal) to a value of type PressureMicropascalValue. The method returns a value that indicates whether the conversion succeeded.
        /// </summary>
        public static bool TryParse(string s, out PressureMicropascalValue dv)
        {
            // Micropascal is the default unit for text with no unit.
            var success = DimValue.TryParse(s, PressureMicropascalUnit.Instance.Id, out var dimValue);
            if (success)
            {
                // A non-pressure unit in the text makes the cast throw instead of TryParse
                // returning false.
                dv = (PressureMicropascalValue) dimValue;
            }
            else
            {
                // On failure the out value is zero micropascal.
                dv = default(PressureMicropascalValue);
            }
            return success;
        }

        /// <summary>
        /// Converts the specified string representation of a pressure measurement (in micropascal) to a value of type PressureMicropascalValue. The method returns a value that indicates whether the conversion succeeded.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureMicropascalValue dv)
        {
            // Same as the simpler overload, with culture and preferences used while parsing.
            var success = DimValue.TryParse(s, provider, preferences, PressureMicropascalUnit.Instance.Id, out var dimValue);
            if (success)
            {
                dv = (PressureMicropascalValue) dimValue;
            }
            else
            {
                dv = default(PressureMicropascalValue);
            }
            return success;
        }

        /// <summary>
        /// Converts the specified string representation of a physical measurement in standard format to a value of type PressureMicropascalValue.
        /// </summary>
        public static PressureMicropascalValue Parse(string s)
        {
            // Parse throws on bad text, and the cast throws on units that are not pressure.
            return (PressureMicropascalValue)DimValue.Parse(s, PressureMicropascalUnit.Instance.Id);
        }

        /// <summary>
        /// Converts the specified string representation of a physical measurement in standard format to a value of type PressureMicropascalValue. Formatting is defined by the provided IFormatProvider.
        /// </summary>
        public static PressureMicropascalValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
        {
            return (PressureMicropascalValue) DimValue.Parse(s, PressureMicropascalUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the PressureMicropascalValue struct.
        /// </summary>
        public PressureMicropascalValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the PressureMicropascalValue struct using the specified string and format provider.
        /// </summary>
        public PressureMicropascalValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // The text is parsed as pressure and then rescaled to micropascal.
            var dimValue = DimValue.Parse(s, (DimUnitId)PressureUnit.Micropascal, provider, preferences);
            
            Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Micropascal).Value;
        }

        /// <summary>
        /// Gets the value stored in this instance.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of this instance.
        /// </summary>
        public PressureUnit Unit => PressureUnit.Micropascal;

        /// <summary>
        /// This always reports micropascal.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns the specified value with its absolute value and unit preserved.
        /// </summary>
        public PressureMicropascalValue Abs()
        {
            return new PressureMicropascalValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new value of type PressureValue in standard units.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            // The value is normally converted to pascal. For example, 2500000 µPa becomes 2.5 Pa.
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
            // The result keeps the target unit. For example, 1000 µPa becomes 1 mPa.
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
        /// The result is a general DimValue in the target unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed, so it cannot be auto-selected.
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
            // Null and any object that is not an IDimValue compare as 0 instead of throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            var thisAsDimValue = (DimValue) this;
            // Values in other units are compared by magnitude through DimValue.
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
        /// Determines whether two PressureMicropascalValue objects are equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            // Equality depends on DimValue.Equals.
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
            // This is the format SerValue writes. Changing it changes stored data.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // The TypeCode is Object, so Convert routes conversions through ToType.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            // Only double, string and the types listed in ToType are supported; the others throw.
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
            // This uses the provider overload with no preferences.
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
            // The raw number in micropascal is returned.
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
            // Registered pressure value types are built from a single double after converting to
            // their unit. They must have a constructor that takes one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Pressure)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
            }
            // Other target types throw.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Zero value of the instance.
        /// </summary>
        public static readonly PressureMicropascalValue Zero = new PressureMicropascalValue(0);

        #region Serialization

        /// <summary>
        /// This is serialized as unit-bearing text named "Value" in place of the double.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture keeps parsing independent of the machine. Any pressure unit in
                // the data is rescaled to micropascal.
                var dimValue = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                
                Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Micropascal).Value;
            }
        }

        #endregion
    }
}
