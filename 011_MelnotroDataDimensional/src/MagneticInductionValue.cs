using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

// This file has been auto generated from MagneticInduction.src.cs.

// ReSharper disable HeuristicallyUnusedMember

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value for Magnetic Induction units.
    /// </summary>
    /// <remarks>
    /// Immutable type that does not depend on or track changes in the underlying unit representation. Use DimQuantity for a dynamic instance.
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticInductionValueTypeConverter))]
    public struct MagneticInductionValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions
        /// <summary>
        /// Converts a MagneticInductionValue instance to a DimValue.
        /// </summary>
        public static implicit operator DimValue(MagneticInductionValue value)
        {
            // The instance's own unit is carried over, so no rescaling takes place.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a DimValue instance to a MagneticInductionValue.
        /// </summary>
        public static explicit operator MagneticInductionValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.MagneticInduction)
            {
                // This exception propagates from every operator, parse and TryParse path that
                // casts back to this type.
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticInduction));
            }
            // Unlike the flux type, this cast keeps the source unit and number as they are. The
            // unit id is cast straight to the enum after the dimension check above.
            return new MagneticInductionValue(value.Value, (MagneticInductionUnit)value.DimUnitId.UnitId);
        }
        #endregion

        #region Operators
        /// <summary>
        /// Checks for equality with another MagneticInductionValue.
        /// </summary>
        public static bool operator ==(MagneticInductionValue left, MagneticInductionValue right)
        {
            // Equality uses the DimValue forms, so whether values in different units compare equal
            // is decided by DimValue.
            return ((DimValue)left == (DimValue)right);
        }

        /// <summary>
        /// Checks for inequality with another MagneticInductionValue.
        /// </summary>
        public static bool operator !=(MagneticInductionValue left, MagneticInductionValue right)
        {
            return ((DimValue)left != (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticInductionValue for less than.
        /// </summary>
        public static bool operator <(MagneticInductionValue left, MagneticInductionValue right)
        {
            // Ordering between values in different units is decided by the DimValue comparison.
            return ((DimValue)left < (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticInductionValue for less than or equal to.
        /// </summary>
        public static bool operator <=(MagneticInductionValue left, MagneticInductionValue right)
        {
            return ((DimValue)left <= (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticInductionValue for greater than.
        /// </summary>
        public static bool operator >(MagneticInductionValue left, MagneticInductionValue right)
        {
            return ((DimValue)left > (DimValue)right);
        }

        /// <summary>
        /// Compares with another MagneticInductionValue for greater than or equal to.
        /// </summary>
        public static bool operator >=(MagneticInductionValue left, MagneticInductionValue right)
        {
            return ((DimValue)left >= (DimValue)right);
        }

        /// <summary>
        /// Inverts value sign.
        /// </summary>
        public static MagneticInductionValue operator -(MagneticInductionValue dv)
        {
            // Negation keeps the unit and only flips the sign.
            return new MagneticInductionValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Adds another MagneticInductionValue instance.
        /// </summary>
        public static MagneticInductionValue operator +(MagneticInductionValue left, MagneticInductionValue right)
        {
            // DimValue chooses the unit of the sum, and the explicit cast keeps whatever unit it
            // chose.
            return (MagneticInductionValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts another MagneticInductionValue instance.
        /// </summary>
        public static MagneticInductionValue operator -(MagneticInductionValue left, MagneticInductionValue right)
        {
            // As with addition, the unit of the difference is the one DimValue returns.
            return (MagneticInductionValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies, a MagneticInductionValue instance, by a scalar, producing a MagneticInductionValue instance.
        /// </summary>
        public static MagneticInductionValue operator *(MagneticInductionValue left, double right)
        {
            // Scaling keeps the left operand's unit. Overflow and NaN follow double rules.
            return new MagneticInductionValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplies, a scalar, by a MagneticInductionValue instance, producing a MagneticInductionValue instance.
        /// </summary>
        public static MagneticInductionValue operator *(double left,  MagneticInductionValue right)
        {
            // The unit of the right operand is kept.
            return new MagneticInductionValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplies, a MagneticInductionValue instance, by another unit of the same type or a different one, producing a new DimValue instance.
        /// </summary>
        public static DimValue operator *(MagneticInductionValue left,  DimValue right)
        {
            // The product can have any dimension, so it stays a DimValue.
            return ((DimValue)left) * right;
        }

        /// <summary>
        /// Divides, a MagneticInductionValue instance, by a scalar, producing a MagneticInductionValue instance.
        /// </summary>
        public static MagneticInductionValue operator /(MagneticInductionValue left, double right)
        {
            // The quotient keeps the unit but goes through the explicit cast, which checks the
            // dimension again. A zero divisor gives infinity or NaN.
            return (MagneticInductionValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Divides, a scalar, by a MagneticInductionValue instance, producing a multiplicative-inverse DimValue instance.
        /// </summary>
        public static DimValue operator /(double left,  MagneticInductionValue right)
        {
            // The scalar is wrapped as a dimensionless DimValue, so the result has the inverse of
            // the induction dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides, a MagneticInductionValue instance, by a DimValue instance, producing a new DimValue instance.
        /// </summary>
        public static DimValue operator /(MagneticInductionValue left, DimValue right)
        {
            // The dimension of the result depends on the divisor, so the result is returned as a
            // DimValue.
            return ((DimValue)left) / right;
        }
        #endregion

        #region Tryparse
        /// <summary>
        /// Tries to parse a MagneticInductionValue out of a string using the current culture and preferences.
        /// </summary>
        public static bool TryParse(string s, out MagneticInductionValue dv)
        {
            DimValue dimValue;
            // This overload parses by dimension, so the parsed unit is kept. The overload below
            // passes a specific unit instead.
            bool parsed = DimValue.TryParse(s, Dimension.MagneticInduction, out dimValue);
            if (parsed)
            {
                dv = (MagneticInductionValue)dimValue;
            }
            else
            {
                // After a failed parse the output is default, which carries a zero number and the
                // enum's default unit value.
                dv = default(MagneticInductionValue);
            }

            return parsed;
        }

        /// <summary>
        /// Tries to parse a MagneticInductionValue out of a string using the current culture and preferences.
        /// </summary>
        public static bool TryParse(string s, MagneticInductionUnit unit, out MagneticInductionValue dv)
        {
            DimValue dimValue;
            // The unit is passed to the parser, and the result keeps whatever unit the parse
            // yields.
            bool parsed = DimValue.TryParse(s, unit, out dimValue);
            if (parsed)
            {
                dv = (MagneticInductionValue)dimValue;
            }
            else
            {
                dv = default(MagneticInductionValue);
            }

            return parsed;
        }

        /// <summary>
        /// Tries to parse a MagneticInductionValue out of a string using the specified culture info and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionValue dv)
        {
            DimValue dimValue;
            // This is the dimension-based overload again, with the supplied provider and
            // preferences.
            bool parsed = DimValue.TryParse(s, provider, preferences, Dimension.MagneticInduction, out dimValue);
            if (parsed)
            {
                dv = (MagneticInductionValue)dimValue;
            }
            else
            {
                dv = default(MagneticInductionValue);
            }
            return parsed;
        }

        /// <summary>
        /// Tries to parse a MagneticInductionValue out of a string using the specified culture info and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, MagneticInductionUnit unit, out MagneticInductionValue dv)
        {
            DimValue dimValue;
            // This is the unit-based overload, with the supplied provider and preferences.
            bool parsed = DimValue.TryParse(s, provider, preferences, unit, out dimValue);
            if (parsed)
            {
                dv = (MagneticInductionValue)dimValue;
            }
            else
            {
                dv = default(MagneticInductionValue);
            }
            return parsed;
        }
        #endregion

        #region Parsing
        /// <summary>
        /// Parses a MagneticInductionValue instance out of a string using the current culture and preferences.
        /// </summary>
        public static MagneticInductionValue Parse(string s)
        {
            // Parse throws where TryParse returns false, but both parse by the same dimension.
            return (MagneticInductionValue)DimValue.Parse(s, Dimension.MagneticInduction);
        }

        /// <summary>
        /// Parses a MagneticInductionValue instance out of a string using the current culture and preferences.
        /// </summary>
        public static MagneticInductionValue Parse(string s, MagneticInductionUnit unit)
        {
            // This Parse overload matches the unit-based TryParse.
            return (MagneticInductionValue)DimValue.Parse(s, unit);
        }

        /// <summary>
        /// Parses a MagneticInductionValue instance out of a string using the specified culture info and preferences.
        /// </summary>
        public static MagneticInductionValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionValue)DimValue.Parse(s, Dimension.MagneticInduction, provider, preferences);
        }

        /// <summary>
        /// Parses a MagneticInductionValue instance out of a string using the specified culture info and preferences.
        /// </summary>
        public static MagneticInductionValue Parse(string s, MagneticInductionUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionValue)DimValue.Parse(s, unit, provider, preferences);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs an instance from a value in the specified unit.
        /// </summary>
        public MagneticInductionValue(double value, MagneticInductionUnit unit)
        {
            Value = value;
            // Both fields are set together. An instance made with the parameterless default
            // constructor has the enum's default unit value.
            Unit = unit;
        }

        /// <summary>
        /// Constructs an instance from a tring representation, using the specified culture info and preferences.
        /// </summary>
        public MagneticInductionValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parsing by dimension accepts any induction unit, and the next lines keep the number
            // in that unit.
            var parsed = DimValue.Parse(s, Dimension.MagneticInduction, provider, preferences);
            Value = parsed.Value;
            // The unit id is cast to the enum, so it must be a valid MagneticInductionUnit for
            // this dimension.
            Unit = (MagneticInductionUnit)parsed.DimUnitId.UnitId;
        }
        #endregion

        #region Value
        /// <summary>
        /// Gets or sets the value associated with this instance, expressed in <see cref="MagneticInductionUnit"/>s.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the unit type.
        /// </summary>
        public MagneticInductionUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                // The enum converts implicitly to DimUnitId, so the getter can return Unit
                // directly.
                return Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // A unit missing from the repository makes this lookup fail. ToStandardUnit reads
                // this property.
                return DimUnitRepository.Units[Unit];
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the absolute value of the current instance.
        /// </summary>
        public MagneticInductionValue Abs()
        {
            return new MagneticInductionValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts this unit to the standard unit for its dimension.
        /// </summary>
        public MagneticInductionValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as is. Otherwise it is converted to
            // tesla.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (MagneticInductionValue)DimUnitConverter.Convert(this, MagneticInductionUnit.Tesla);
        }

        /// <summary>
        /// Converts to a MagneticInductionValue instance using the specified unit.
        /// </summary>
        public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
        {
            // The cast back checks the dimension, so Convert must return an induction value.
            return (MagneticInductionValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Checks if this instance can be converted to the specified unit type.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit is consulted, so the result is the same for any Value.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unit selection is delegated to DimUnitConverter with no profile and null for the
            // last argument.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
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
                // Any IDimValue is wrapped, and this converts implicitly for the DimValue
                // comparisons below.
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
        /// Checks for equality with another MagneticInductionValue instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality is decided by DimValue.Equals with the original object.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Gets a hashcode representation for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, keeping the two consistent.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the instance.
        /// </summary>
        public override string ToString()
        {
            // This calls DimValue.ToString without the flag argument. The other overloads pass
            // false.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the specified parameters.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the instance, and using the format provided.
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the culture defined by the specified parameters, and using the format provided.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            // This overload also omits the flag that the other overloads pass as false.
            return ((DimValue)this).ToString(format, provider);
        }

       /// <summary>
        /// Gets a string representation for the current instance, using the culture and preferences defined by the specified parameters.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Gets a string representation for the current instance, using the Invariant culture and ommitting unit names.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // This is the text that SerValue writes, so the two must stay in step.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting Object makes Convert.ChangeType route conversions to ToType.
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
            // The double branch of ToType calls this member, so that branch throws as well.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticInductionValue))
            {
                // The instance is returned as a boxed copy, and the provider is unused.
                return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // A request for the interface type returns a DimValue in this instance's unit.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // Only registered unit value types of the induction dimension qualify. Any other type
            // reaches the exception.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit requestedUnit) 
                && requestedUnit.Dimension == Dimension.MagneticInduction)
            {
                // Activator needs a public constructor on the requested type that takes one
                // double, the number converted to that type's unit.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, requestedUnit.Id).Value);
            }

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
            // Only this string is a DataMember, so the unit and number both travel inside it.
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // The invariant culture matches ToInvariantAsIsString. Parsing by dimension
                // restores the stored unit instead of converting it.
                var parsed = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture);
                // The unit and the number both come from the same parse, so they stay paired.
                Unit = (MagneticInductionUnit)parsed.DimUnitId.UnitId;
                Value = parsed.Value;
            }
        }
        #endregion

        #region Constants
        /// <summary>
        /// Represents a MagneticInductionValue of zero.
        /// </summary>
        public static readonly MagneticInductionValue Zero = new MagneticInductionValue(0, MagneticInductionUnit.Tesla);

        #endregion
    }
}
