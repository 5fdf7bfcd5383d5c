using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

// This file has been auto generated from MagneticFluxTeraweber.src.cs.

// ReSharper disable HeuristicallyUnusedMember

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value for Magnetic Flux units.
    /// </summary>
    /// <remarks>
    /// Immutable type that does not depend on or track changes in the underlying unit representation. Use DimQuantity for a dynamic instance.
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticFluxTeraweberValueTypeConverter))]
    public struct MagneticFluxTeraweberValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        /// <summary>
        /// Converts a MagneticFluxTeraweberValue instance to a DimValue.
        /// </summary>
        public static implicit operator DimValue(MagneticFluxTeraweberValue value)
        {
            // The conversion builds the DimValue from this type's fixed unit, so the number keeps
            // its scale. The arithmetic, comparison, equality, hashing and formatting members
            // below all go through this operator.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a DimValue instance to a MagneticFluxTeraweberValue.
        /// </summary>
        public static explicit operator MagneticFluxTeraweberValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.MagneticFlux)
            {
                // The InvalidCastException thrown here also reaches every operator, parse and
                // TryParse path that casts a DimValue result back to this type.
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));
            }
            // Any flux unit is accepted and rescaled into teraweber. For example, 1e12 in weber
            // becomes 1 here. The dimension test above must stay first, so that a value of another
            // dimension is rejected rather than converted.
            return new MagneticFluxTeraweberValue(value.ConvertTo(MagneticFluxUnit.Teraweber).Value);
        }

        /// <summary>
        /// Converts a MagneticFluxTeraweberValue instance to a MagneticFluxValue.
        /// </summary>
        public static implicit operator MagneticFluxValue(MagneticFluxTeraweberValue value)
        {
            // The unit is always teraweber, so the resulting MagneticFluxValue reads the same as
            // this instance until it is converted.
            return new MagneticFluxValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a MagneticFluxValue instance to a MagneticFluxTeraweberValue.
        /// </summary>
        public static implicit operator MagneticFluxTeraweberValue(MagneticFluxValue value)
        {
            // This conversion is implicit, yet it still runs a unit conversion. Assigning a
            // MagneticFluxValue in any unit silently rescales it to teraweber.
            return new MagneticFluxTeraweberValue(value.ConvertTo(MagneticFluxUnit.Teraweber).Value);
        }

        /// <summary>
        /// Converts a MagneticFluxTeraweberValue instance to a double.
        /// </summary>
        public static implicit operator double(MagneticFluxTeraweberValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Converts a double instance to a MagneticFluxTeraweberValue.
        /// </summary>
        public static implicit operator MagneticFluxTeraweberValue(double value)
        {
            return new MagneticFluxTeraweberValue(value);
        }
        #endregion

        #region Operators
        /// <summary>
        /// Represents a MagneticFluxTeraweberValue value of zero.
        /// </summary>
        public static readonly MagneticFluxTeraweberValue Zero = new MagneticFluxTeraweberValue(0);

        /// <summary>
        /// Checks for equality with another MagneticFluxTeraweberValue.
        /// </summary>
        public static bool operator ==(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            // Equality is decided on the DimValue form. This keeps ==, Equals and GetHashCode all
            // defined by the same type.
            return ((DimValue)left == (DimValue)right);
        }

        /// <summary>
        /// Checks for inequality with another MagneticFluxTeraweberValue.
        /// </summary>
        public static bool operator !=(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            return ((DimValue)left != (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticFluxTeraweberValue for less than.
        /// </summary>
        public static bool operator <(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            // The ordering operators compare the DimValue forms. CompareTo relies on the DimValue
            // comparison operators as well.
            return ((DimValue)left < (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticFluxTeraweberValue for less than or equal to.
        /// </summary>
        public static bool operator <=(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            return ((DimValue)left <= (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticFluxTeraweberValue for greater than.
        /// </summary>
        public static bool operator >(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            return ((DimValue)left > (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticFluxTeraweberValue for greater than or equal to.
        /// </summary>
        public static bool operator >=(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            return ((DimValue)left >= (DimValue)right);
        }

        /// <summary>
        /// Inverts value sign.
        /// </summary>
        public static MagneticFluxTeraweberValue operator -(MagneticFluxTeraweberValue dv)
        {
            // Negation works on the raw teraweber number. No DimValue round trip is needed,
            // because the unit cannot change.
            return new MagneticFluxTeraweberValue(-dv.Value);
        }

        /// <summary>
        /// Adds another MagneticFluxTeraweberValue instance.
        /// </summary>
        public static MagneticFluxTeraweberValue operator +(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            // The sum is computed by DimValue and then cast back. The explicit cast checks the
            // dimension again and rescales the result to teraweber, whatever unit DimValue
            // returns.
            return (MagneticFluxTeraweberValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts another MagneticFluxTeraweberValue instance.
        /// </summary>
        public static MagneticFluxTeraweberValue operator -(MagneticFluxTeraweberValue left, MagneticFluxTeraweberValue right)
        {
            // Subtraction follows the same route as addition: DimValue computes the difference,
            // and the cast restores teraweber.
            return (MagneticFluxTeraweberValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies, a MagneticFluxTeraweberValue instance, by a scalar, producing a MagneticFluxTeraweberValue instance.
        /// </summary>
        public static MagneticFluxTeraweberValue operator *(MagneticFluxTeraweberValue left, double right)
        {
            // Scaling stays in plain double arithmetic. Overflow gives infinity and NaN
            // propagates, following double rules.
            return new MagneticFluxTeraweberValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies, a scalar, by a MagneticFluxTeraweberValue instance, producing a MagneticFluxTeraweberValue instance.
        /// </summary>
        public static MagneticFluxTeraweberValue operator *(double left,  MagneticFluxTeraweberValue right)
        {
            return new MagneticFluxTeraweberValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies, a MagneticFluxTeraweberValue instance, by another unit of the same type or a different one, producing a new DimValue instance.
        /// </summary>
        public static DimValue operator *(MagneticFluxTeraweberValue left,  DimValue right)
        {
            // The product can have any dimension, so it stays a DimValue and is never narrowed
            // back to this type.
            return ((DimValue)left) * right;
        }

        /// <summary>
        /// Divides, a MagneticFluxTeraweberValue instance, by a scalar, producing a MagneticFluxTeraweberValue instance.
        /// </summary>
        public static MagneticFluxTeraweberValue operator /(MagneticFluxTeraweberValue left, double right)
        {
            // Division by a scalar goes through DimValue and the explicit cast, so the dimension
            // check runs again. A zero divisor follows double rules: it gives infinity, or NaN for
            // 0/0.
            return (MagneticFluxTeraweberValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Divides, a scalar, by a MagneticFluxTeraweberValue instance, producing a multiplicative-inverse DimValue instance.
        /// </summary>
        public static DimValue operator /(double left,  MagneticFluxTeraweberValue right)
        {
            // The scalar is wrapped as a dimensionless DimValue. The quotient then has the inverse
            // dimension of flux, which is why the result cannot be this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides, a MagneticFluxTeraweberValue instance, by a DimValue instance, producing a new DimValue instance.
        /// </summary>
        public static DimValue operator /(MagneticFluxTeraweberValue left, DimValue right)
        {
            // The dimension of the result depends on the divisor, so the result is returned as a
            // DimValue.
            return ((DimValue)left) / right;
        }
        #endregion

        #region Tryparse
        /// <summary>
        /// Tries to parse a MagneticFluxTeraweberValue out of a string using the current culture and preferences.
        /// </summary>
        public static bool TryParse(string s, out MagneticFluxTeraweberValue dv)
        {
            DimValue dimValue;
            // The teraweber unit id is passed to the parser. A successful result still goes
            // through the explicit cast below, so a flux in another unit is rescaled. If the
            // parsed result has any other dimension, the cast throws instead of returning false.
            bool parsed = DimValue.TryParse(s, MagneticFluxTeraweberUnit.Instance.Id, out dimValue);
            if (parsed)
            {
                dv = (MagneticFluxTeraweberValue)dimValue;
            }
            else
            {
                // After a failed parse the output is default, which reads as zero teraweber.
                dv = default(MagneticFluxTeraweberValue);
            }

            return parsed;
        }

        /// <summary>
        /// Tries to parse a MagneticFluxTeraweberValue out of a string using the specified culture info and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxTeraweberValue dv)
        {
            DimValue dimValue;
            // This overload has the same cast behaviour as the parameterless one, but uses the
            // supplied provider and preferences.
            bool parsed = DimValue.TryParse(s, provider, preferences, MagneticFluxTeraweberUnit.Instance.Id, out dimValue);
            if (parsed)
            {
                dv = (MagneticFluxTeraweberValue)dimValue;
            }
            else
            {
                dv = default(MagneticFluxTeraweberValue);
            }
            return parsed;
        }
        #endregion

        #region Parsing
        /// <summary>
        /// Parses a MagneticFluxTeraweberValue instance out of a string using the current culture and preferences.
        /// </summary>
        public static MagneticFluxTeraweberValue Parse(string s)
        {
            // Parse and TryParse pass the same teraweber unit id, so the two accept the same
            // input. Parse reports failures by throwing.
            return (MagneticFluxTeraweberValue)DimValue.Parse(s, MagneticFluxTeraweberUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a MagneticFluxTeraweberValue instance out of a string using the specified culture info and preferences.
        /// </summary>
        public static MagneticFluxTeraweberValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Passing null preferences is allowed here, and the handling of null is left to
            // DimValue.Parse.
            return (MagneticFluxTeraweberValue)DimValue.Parse(s, MagneticFluxTeraweberUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an instance from a value in teraweber units.
        /// </summary>
        public MagneticFluxTeraweberValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructs an instance from a tring representation, using the specified culture info and preferences.
        /// </summary>
        public MagneticFluxTeraweberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Teraweber, provider, preferences);
            Value = parsed.ConvertTo(MagneticFluxUnit.Teraweber).Value;
        }
        #endregion

        #region Value
        /// <summary>
        /// Gets or sets the value associated with this instance, expressed in <see cref="MagneticFluxTeraweberUnit"/>s.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit type.
        /// </summary>
        public MagneticFluxUnit Unit
        {
            get
            {
                return MagneticFluxUnit.Teraweber;
            }
        }

        /// <summary>
        /// The MagneticFluxUnit value converts implicitly to a DimUnitId, which is why the getter
        /// can return Unit directly.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // The unit is looked up in the repository on every access. The IsStandard check in
                // ToStandardUnit reads this property.
                return DimUnitRepository.Units[Unit];
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the absolute value of the current instance.
        /// </summary>
        public MagneticFluxTeraweberValue Abs()
        {
            return new MagneticFluxTeraweberValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this unit to the standard unit for its dimension.
        /// </summary>
        public MagneticFluxValue ToStandardUnit()
        {
            // If teraweber is registered as standard, the value is returned unchanged and only
            // converted implicitly to MagneticFluxValue. Otherwise it is converted to weber.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            // DimUnitConverter.Convert returns an IDimValue, and the cast expects a
            // MagneticFluxValue to be returned.
            return (MagneticFluxValue)DimUnitConverter.Convert(this, MagneticFluxUnit.Weber);
        }

        /// <summary>
        /// Converts to a MagneticFluxValue instance using the specified unit.
        /// </summary>
        public MagneticFluxValue ConvertTo(MagneticFluxUnit unit)
        {
            // The target unit is kept in the result, so the number is rescaled, not truncated to
            // teraweber.
            return (MagneticFluxValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Checks if this instance can be converted to the specified unit type.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit of this type is fixed, so no unit selection applies and the preferred
            // system is ignored.
            return this;
        }

        /// <summary>
        /// Compares with another dimensional value.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // some types seem to call with incompatible datatype.. i.e.: tooltip control
                return 0;
            }
            else
            {
                // Any IDimValue is wrapped in a DimValue. The comparisons below then use the
                // DimValue operators through the implicit conversion of this.
                DimValue otherDv = new DimValue((IDimValue)other);
                if (this < otherDv)
                {
                    return -1;
                }
                else if (this > otherDv)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Checks for equality with another MagneticFluxTeraweberValue instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equals delegates with the original object, so what counts as equal is decided by
            // DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Gets a hashcode representation for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, which keeps the two consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the instance.
        /// </summary>
        public override string ToString()
        {
            // Every ToString overload here passes true as the last argument. The induction type
            // passes false or omits it.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the specified parameters.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the instance, and using the format provided.
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture defined by the specified parameters, and using the format provided.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

       /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the specified parameters.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the Invariant culture and ommitting unit names.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // This is the same text SerValue writes, so the two must keep the same format.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting Object makes Convert.ChangeType route conversions to ToType below.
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
            // This explicit interface member calls the public ToString with null preferences.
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
            // The raw teraweber number is returned without scaling. The double branch of ToType
            // relies on this.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticFluxValue))
            {
                // The conversion to MagneticFluxValue keeps teraweber as the unit.
                return (MagneticFluxValue)this;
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
                // A request for the interface type returns a DimValue.
                return (DimValue)this;
            }

            // The requested type is looked up among the registered unit value types. Only flux
            // units qualify, so other dimensions fall through to the exception.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit requestedUnit) 
                && requestedUnit.Dimension == Dimension.MagneticFlux)
            {
                // Activator needs the requested type to have a public constructor that takes one
                // double, the number converted to that type's unit.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, requestedUnit.Id).Value);
            }

            // Any type not matched above is rejected.
            throw new NotSupportedException();
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Serialized form of the value, used by data contract serialization.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Only this string is a DataMember, and Value is not serialized separately. The unit
            // is therefore restored from the text by the setter.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // The string is parsed with the invariant culture to match ToInvariantAsIsString,
                // so the stored form does not depend on the current culture. The parse is by
                // dimension, so stored text in any flux unit is rescaled into teraweber.
                var parsed = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture);
                Value = parsed.ConvertTo(MagneticFluxUnit.Teraweber).Value;
            }
        }
        #endregion
    }
}
