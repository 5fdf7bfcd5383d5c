using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type for a noise current density whose number is always held in nanoamperes per root
    /// hertz. The Unit property is fixed, so only the number is stored, and every cross-unit
    /// operation goes through DimValue.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(NoiseCurrentDensityNanoamperePerSquareRootHertzValueTypeConverter))]
    public struct NoiseCurrentDensityNanoamperePerSquareRootHertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(NoiseCurrentDensityNanoamperePerSquareRootHertzValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any noise current density unit is accepted and rescaled to nanoamperes per root hertz. A
        /// value of another dimension throws InvalidCastException rather than being reinterpreted.
        /// </summary>
        public static explicit operator NoiseCurrentDensityNanoamperePerSquareRootHertzValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.NoiseCurrentDensity)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseCurrentDensity));
            }
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(value.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz).Value);
        }

        public static implicit operator NoiseCurrentDensityValue(NoiseCurrentDensityNanoamperePerSquareRootHertzValue value)
        {
            return new NoiseCurrentDensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit even though it rescales. For example, 2 pA/√Hz becomes 0.002
        /// here, so the number read back differs from the number passed in.
        /// </summary>
        public static implicit operator NoiseCurrentDensityNanoamperePerSquareRootHertzValue(NoiseCurrentDensityValue value)
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(value.ConvertTo(NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz).Value);
        }

        public static implicit operator double(NoiseCurrentDensityNanoamperePerSquareRootHertzValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as already being in nA/√Hz. No unit check is made, so 5.0 becomes
        /// 5 nA/√Hz.
        /// </summary>
        public static implicit operator NoiseCurrentDensityNanoamperePerSquareRootHertzValue(double value)
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(value);
        }

        public static bool operator ==(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            // Equality is decided by DimValue, not by comparing the raw doubles. This keeps the
            // rule the same as comparisons across mixed units.
            return (DimValue)left == right;
        }

        public static bool operator !=(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (DimValue)left >= right;
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator -(NoiseCurrentDensityNanoamperePerSquareRootHertzValue dv)
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(-dv.Value);
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator +(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            // The sum is computed as DimValue, then cast back, which rescales the result to
            // nA/√Hz. Both operands already share that unit, so the number is the plain sum.
            return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)((DimValue)left + (DimValue)right);
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator -(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, so the raw value is multiplied directly.
        /// Division by zero yields infinity or NaN as double arithmetic defines.
        /// </summary>
        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator *(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, double right)
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(left.Value * right);
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator *(double left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by a DimValue can change the dimension, so the result is left as a general
        /// DimValue.
        /// </summary>
        public static DimValue operator *(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue operator /(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, double right)
        {
            // The quotient is rebuilt as a DimValue and then cast back. That cast repeats the
            // dimension check and the rescale to nA/√Hz.
            return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, NoiseCurrentDensityNanoamperePerSquareRootHertzValue right)
        {
            // A number divided by a noise current density has an inverse dimension. The number is
            // wrapped as dimensionless first so DimValue can derive the resulting unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(NoiseCurrentDensityNanoamperePerSquareRootHertzValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out NoiseCurrentDensityNanoamperePerSquareRootHertzValue dv)
        {
            // nA/√Hz is passed as the unit to use when the text carries none, so "3" parses as 3
            // nA/√Hz. Text in another noise current density unit is rescaled by the cast.
            var result = DimValue.TryParse(s, NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance.Id, out var baseDimValue);
            if (result)
            {
                dv = (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)baseDimValue;
                return result;
            }
            // On failure, dv is set to zero so the out parameter is always assigned.
            dv = new NoiseCurrentDensityNanoamperePerSquareRootHertzValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseCurrentDensityNanoamperePerSquareRootHertzValue dv)
        {
            var result = DimValue.TryParse(s, provider, preferences, NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance.Id, out var baseDimValue);
            if (result)
            {
                dv = (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)baseDimValue;
                return result;
            }
            dv = new NoiseCurrentDensityNanoamperePerSquareRootHertzValue();
            return result;
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue Parse(string s)
        {
            return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)DimValue.Parse(s, NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance.Id);
        }

        public static NoiseCurrentDensityNanoamperePerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (NoiseCurrentDensityNanoamperePerSquareRootHertzValue)DimValue.Parse(s, NoiseCurrentDensityNanoamperePerSquareRootHertzUnit.Instance.Id, provider, preferences);
        }

        public NoiseCurrentDensityNanoamperePerSquareRootHertzValue(double value)
        {
            Value = value;
        }

        public NoiseCurrentDensityNanoamperePerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var baseDimValue = DimValue.Parse(s, (DimUnitId)NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz, provider, preferences);
            Value = baseDimValue.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz).Value;
        }

        public double Value { get; set; }

        public NoiseCurrentDensityUnit Unit
        {
            get
            {
                return NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz;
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
                // The unit is looked up in the shared repository on every access, so
                // DimUnitRepository must already hold this unit.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public NoiseCurrentDensityNanoamperePerSquareRootHertzValue Abs()
        {
            return new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(Math.Abs(Value));
        }
        
        /// <summary>
        /// Converts the current value to the standard unit for NoiseCurrentDensity. This does nothing if the value is already being represented in the standard unit for NoiseCurrentDensity.
        /// </summary>
        /// <returns>A new NoiseCurrentDensity that represents the current value to the standard unit for NoiseCurrentDensity.</returns>
        public NoiseCurrentDensityValue ToStandardUnit()
        {
            // If the value isn't already that units standard then convert it.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (NoiseCurrentDensityValue)this;
            }
            // The standard unit used here is amperes per root hertz. For example, 5 nA/√Hz becomes
            // 5e-9 A/√Hz.
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz);
        }

        /// <summary>
        /// Converts the current value to the specified unit which must be for the same dimension.
        /// </summary>
        /// <returns>A new NoiseCurrentDensity with the requested unit.</returns>
        public NoiseCurrentDensityValue ConvertTo(NoiseCurrentDensityUnit unit)
        {
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines if the unit represented by this dimension can be converted into another unit represented by a unitId.
        /// </summary>
        /// <param name="dimUnitId">The target DimUnitId we want to see if this dimension and unit can be converted into.</param>
        /// <returns>True if the dimension and unit can be converted.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

	    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
	         return DimUnitConverter.Convert((DimValue)this, dimUnitId);
	    }

       
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            // The unit is fixed, so no other unit is ever chosen, and the value is returned as is.
            return this;
        }       

        public int CompareTo(object other)
        {
            // Objects that are not dimensional values, including null, compare as equal (0). This
            // keeps sorting from throwing, but those items have no defined order.
            if (!(other is IDimValue))
            {
                return 0;
            }

            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
            {
                return -1;
            }
            else if ((DimValue)this > otherDv)
            {
                return 1;
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // The true flag is passed to DimValue's ToString in every overload here, so all of
            // them share the same DimValue formatting path.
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
            return ((DimValue)this).ToInvariantAsIsString();
        }

        public static readonly NoiseCurrentDensityNanoamperePerSquareRootHertzValue Zero = new NoiseCurrentDensityNanoamperePerSquareRootHertzValue(0);

        #region IConvertible Implementation
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Byte value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Char value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a DateTime value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Decimal value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Int16 value.  <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Int32 value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Int64 value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a SByte value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Single value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            // Routes to the overload that takes a provider and optional preferences, with
            // preferences left null.
            return ToString(provider);
        }

        /// <summary>
        /// Convert the dimension value to a UInt16 value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a UInt32 value. <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a UInt64 value.  <exception cref="NotSupportedException">The conversion is not supported by dimensional.</exception>
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Convert the dimension value to a Double value.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if(conversionType == typeof(NoiseCurrentDensityValue))
            {
                return (NoiseCurrentDensityValue)this;
            }

            if(conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if(conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if(conversionType == typeof(IDimValue))
            {
                // For IDimValue a DimValue is returned, so callers get the general type rather
                // than this struct boxed.
                return (DimValue)this;
            }

            // Other typed value structs are found by CLR type. Only those of the same dimension
            // are built, through a constructor taking the converted double. Any other type falls
            // through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.NoiseCurrentDensity)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(
                    (DimValue)this, unit.Id).Value);
                }
            }

            throw new NotSupportedException();           
        }

        /// <summary>
        /// Data-contract serialization stores the value as invariant text that carries its unit,
        /// under the name "Value". This keeps the payload independent of culture.
        /// </summary>
        [DataMember(Name="Value")]
        string SerValue {
            get => ToInvariantAsIsString();
            set {
                // Deserialization parses with the invariant culture and accepts any noise current
                // density unit, then rescales the number. For example, "2 pA/√Hz" in the payload
                // is stored as 0.002.
                var baseDimValue = DimValue.Parse(value, Dimension.NoiseCurrentDensity, CultureInfo.InvariantCulture);
                Value = baseDimValue.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz).Value;
            }
        }

        #endregion
    }
}
