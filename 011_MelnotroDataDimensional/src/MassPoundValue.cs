#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using DimVal = Melnotro.Data.Dimensional.DimValue;

#endregion

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Mass value whose magnitude is always held in pounds; the unit is fixed by the type, so only
    /// the number is stored and every other mass unit is reached by conversion.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MassPoundValueTypeConverter))]
    public struct MassPoundValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly MassPoundValue Zero = new(0.0);

        public static implicit operator DimValue(MassPoundValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator MassPoundValue(DimValue value)
        {
            // Only mass values may be cast here, so a length or time value throws
            // InvalidCastException rather than being read as pounds.
            if (value.DimUnit.Dimension != Dimension.Mass)
            {
                throw new InvalidCastException(
                    String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Mass));
            }

            // The incoming value may be in any mass unit; converting to pounds first keeps the
            // stored number in this type's unit, so 16 ounces becomes 1.0 here.
            return new MassPoundValue(value.ConvertTo(MassUnit.Pound).Value);
        }

        public static implicit operator MassValue(MassPoundValue value)
        {
            return new MassValue(value.Value, value.Unit);
        }

        public static implicit operator MassPoundValue(MassValue value)
        {
            // A general mass value in another unit is rescaled before storing; 1 kilogram arrives
            // as about 2.2046 pounds, not as 1.0.
            var nativeValue = value.ConvertTo(MassUnit.Pound);

            return new MassPoundValue(nativeValue.Value);
        }

        /// <summary>
        /// Dropping to double loses the unit, so the number is only meaningful to callers who know
        /// it is pounds.
        /// </summary>
        public static implicit operator double(MassPoundValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as pounds with no check, so 5.0 becomes 5 pounds.
        /// </summary>
        public static implicit operator MassPoundValue(double value)
        {
            return new MassPoundValue(value);
        }

        public static bool operator ==(MassPoundValue left, MassPoundValue right)
        {
            // Equality and ordering go through the general value so the comparison rules live in
            // one place and match comparisons made on general values.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(MassPoundValue left, MassPoundValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(MassPoundValue left, MassPoundValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(MassPoundValue left, MassPoundValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(MassPoundValue left, MassPoundValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(MassPoundValue left, MassPoundValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation keeps the unit and flips only the sign; negative masses are not rejected
        /// anywhere in this type.
        /// </summary>
        public static MassPoundValue operator -(MassPoundValue dv)
        {
            return new MassPoundValue(-dv.Value);
        }

        public static MassPoundValue operator +(MassPoundValue left, MassPoundValue right)
        {
            // Sums are formed on general values and then cast back, which converts the result to
            // pounds whatever unit the general sum comes out in.
            return (MassPoundValue)((DimValue)left + (DimValue)right);
        }

        public static MassPoundValue operator -(MassPoundValue left, MassPoundValue right)
        {
            return (MassPoundValue)((DimValue)left - (DimValue)right);
        }

        public static MassPoundValue operator *(MassPoundValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so 2 pounds times 3 is 6 pounds; the
            // double result becomes pounds through the implicit conversion.
            return (left.Value * right);
        }

        public static MassPoundValue operator *(double left, MassPoundValue right)
        {
            return (left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value changes the dimension, so the result stays a
        /// general value rather than a mass.
        /// </summary>
        public static DimValue operator *(MassPoundValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static MassPoundValue operator /(MassPoundValue left, double right)
        {
            // The quotient is built in pounds and cast back through the mass check; division by
            // zero follows double rules and gives infinity or NaN.
            return (MassPoundValue)(new DimValue(left.Value / right, left.Unit));
        }

        public static DimValue operator /(double left, MassPoundValue right)
        {
            // A plain number over a mass yields inverse mass, so the left operand is wrapped as
            // dimensionless and the result cannot be a mass type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(MassPoundValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out MassPoundValue dv)
        {
            // Text without a unit is read as pounds; text that names another unit is parsed in
            // that unit and converted when cast.
            var success = DimValue.TryParse(s, MassPoundUnit.Instance.Id, out var result);
            if (success)
            {
                // A successful parse of a non-mass quantity still reaches the explicit cast, which
                // throws instead of returning false.
                dv = (MassPoundValue)result;

                return success;
            }
            // On failure the out value is a zero pound mass, as the language requires every out
            // parameter to be assigned.
            dv = new MassPoundValue();

            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MassPoundValue dv)
        {
            var success = DimValue.TryParse(s, provider, preferences, MassPoundUnit.Instance.Id, out var result);
            if (success)
            {
                dv = (MassPoundValue)result;

                return success;
            }
            dv = new MassPoundValue();

            return success;
        }


        public static MassPoundValue Parse(string s)
        {
            // Pounds is the default unit when the text has none; text in another mass unit is
            // converted by the cast, and a non-mass unit throws.
            var dv = DimValue.Parse(s, MassPoundUnit.Instance.Id);
            return (MassPoundValue)dv;
        }

        public static MassPoundValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
        {
            var dv = DimValue.Parse(s, MassPoundUnit.Instance.Id, provider, preferences);
            return (MassPoundValue)dv;
        }

        public MassPoundValue(double value)
        {
            Value = value;
        }

        public MassPoundValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)MassUnit.Pound, provider, preferences);
            Value = dv.ConvertTo(MassUnit.Pound).Value;
        }

        /// <summary>
        /// The setter lets a copy of the struct be changed in place; the unit cannot be changed,
        /// only the number.
        /// </summary>
        public double Value { get; set; }

        public MassUnit Unit => MassUnit.Pound;

        #region IDimValue

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Looks the unit up in the shared repository on each access, so the pound unit must be
        /// registered there.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        #endregion

        public MassPoundValue Abs()
        {
            return new MassPoundValue(Math.Abs(Value));
        }

        public MassValue ToStandardUnit()
        {
            // If pounds is the standard mass unit the value is returned unconverted; otherwise it
            // is converted to kilograms.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (MassValue)DimUnitConverter.Convert((DimVal)this, (DimUnitId)MassUnit.Kilogram);
        }

        public MassValue ConvertTo(MassUnit unit)
        {
            return (MassValue)DimUnitConverter.Convert((DimVal)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimVal)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so no other unit is picked regardless of the
            // preferred system.
            return this;
        }

        public int CompareTo(object? other)
        {
            // A non-dimensional argument trips a debug assertion and then compares equal, so
            // sorting mixed lists does not throw in release builds.
            if (other is not IDimValue dv)
            {
                Debug.Assert(false);
                return 0;
            }

            // The other value may use any unit; comparison through general values lets 1 pound and
            // 16 ounces be ordered by magnitude.
            var otherV = new DimValue(dv);
            if ((DimValue)this < otherV)
            {
                return -1;
            }
                
            if ((DimValue)this > otherV)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object? obj)
        {
            // Equality and hashing both come from the general value so that equal values hash
            // alike when used as dictionary keys.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Formatting goes through the general value; the extra true flag is passed on every
            // overload so all of them format the same way.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // Produces culture-independent text that carries the unit, which the serialization
            // setter reads back.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region Implementation of IConvertible

        /// <summary>
        /// Returns the <see cref="T:System.TypeCode" /> for this instance.
        /// </summary>
        /// <returns>
        /// The enumerated constant that is the <see cref="P:System.TypeCode" /> of the class or value type that 
        /// implements this interface.
        /// </returns>
        TypeCode IConvertible.GetTypeCode()
        {
            // Reports Object because the value is a quantity, not one of the primitive type codes.
            return TypeCode.Object;
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent Boolean value using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// A Boolean value equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 8-bit unsigned integer using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// An 8-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent Unicode character using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// A Unicode character equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent <see cref="T:System.DateTime" /> using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.DateTime" /> instance equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent <see cref="T:System.Decimal" /> number using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Decimal" /> number equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent double-precision floating-point number using the specified culture-
        /// specific formatting information.
        /// </summary>
        /// <returns>
        /// A double-precision floating-point number equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // Returns the number in pounds, the only numeric conversion allowed; the others throw
            // because they would drop the fractional part or the unit.
            return Value;
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 16-bit signed integer using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// An 16-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 32-bit signed integer using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// An 32-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 64-bit signed integer using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// A 64-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 8-bit signed integer using the specified culture-specific formatting 
        /// information.
        /// </summary>
        /// <returns>
        /// A 8-bit signed integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent single-precision floating-point number using the specified culture-
        /// specific formatting information.
        /// </summary>
        /// <returns>
        /// A single-precision floating-point number equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent <see cref="T:System.String" /> using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> instance equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider);
        }


        /// <summary>
        /// Converts the value of this instance to an equivalent 16-bit unsigned integer using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A 16-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 32-bit unsigned integer using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A 32-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an equivalent 64-bit unsigned integer using the specified culture-specific 
        /// formatting information.
        /// </summary>
        /// <returns>
        /// A 64-bit unsigned integer equivalent to the value of this instance.
        /// </returns>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to an <see cref="T:System.Object" /> of the specified <see cref="T:System.Type" /> 
        /// that has an equivalent value, using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Object" /> instance of type <paramref name="conversionType" /> whose value is equivalent to 
        /// the value of this instance.
        /// </returns>
        /// <param name="conversionType">The <see cref="T:System.Type" /> to which the value of this instance is converted.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific 
        /// formatting information.</param>
        /// <filterpriority>2</filterpriority>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // Conversion to MassValue?
            if (conversionType == typeof(MassValue))
            {
                // Keeps the pound unit; no rescaling happens here.
                return (MassValue)this;
            }

            //Conversion to Double?
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            // Conversion to DimValue?
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // Conversion to IDimValue?
            if (conversionType == typeof(IDimValue))
            {
                // A request for the interface returns a boxed general value, not this struct.
                return (DimValue)this;
            }

            // Conversion to some other Unit?
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                // Other registered unit types are built from the converted number only when they
                // measure mass; everything else ends in NotSupportedException.
                if (unit.Dimension == Dimension.Mass)
                {
                    // The target type must have a public constructor taking one double, or
                    // Activator throws.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }

        #endregion Implementation of IConvertible

        #region Serialization

        /// <summary>
        /// Serialized as invariant text under the name Value, so the stored form keeps its unit and
        /// reads the same in any culture.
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
                // Parsing with the invariant culture matches the getter; data written in another
                // mass unit is accepted and converted to pounds.
                var dv = DimValue.Parse(value, Dimension.Mass, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo(MassUnit.Pound).Value;
            }
        }

        #endregion Serialization
    }
}
