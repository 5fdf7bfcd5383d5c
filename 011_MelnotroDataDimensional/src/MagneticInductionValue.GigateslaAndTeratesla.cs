using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;

using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an amount of magnetic induction.
    /// </summary>
    [Serializable]
    [DataContract(Namespace=DimValue.DataContractNamespace)]
    [TypeConverter(typeof(MagneticInductionGigateslaValueTypeConverter))]
    public struct MagneticInductionGigateslaValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Static stuff
        /// <summary>Zero value for the <see cref="MagneticInductionGigateslaValue"/> type.</summary>
        public static readonly MagneticInductionGigateslaValue Zero = new MagneticInductionGigateslaValue(0.0);

        /// <summary>Implicitly converts a <see cref="MagneticInductionGigateslaValue"/> into an untyped <see cref="DimValue"/>.</summary>
        public static implicit operator DimValue(MagneticInductionGigateslaValue value)
        {
            // The fixed unit enum is cast to its id. The number is not scaled.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        /// <summary>Explicitly converts a <see cref="DimValue"/> into a <see cref="MagneticInductionGigateslaValue"/>.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="value"/>' dimension is not magnetic induction.</exception>
        public static explicit operator MagneticInductionGigateslaValue(DimValue value)
        {
            // The check must come before the conversion below. A value of any other dimension is
            // rejected here rather than being handed to ConvertTo.
            if (value.DimUnit.Dimension != Dimension.MagneticInduction)
            {
                throw new InvalidCastException(String.Format(
                                                   Resources.IncompatibleUnits,
                                                   value.DimUnit,
                                                   Dimension.MagneticInduction));
            }
            // Any magnetic induction unit is accepted and converted, so Value always holds
            // gigatesla. For example, 3 teratesla becomes a Value of 3000.
            return new MagneticInductionGigateslaValue(value.ConvertTo((DimUnitId)MagneticInductionUnit.Gigatesla).Value);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionGigateslaValue"/> into a <see cref="MagneticInductionValue"/>.</summary>
        public static implicit operator MagneticInductionValue(MagneticInductionGigateslaValue value)
        {
            return new MagneticInductionValue(value.Value, value.Unit);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionValue"/> into a <see cref="MagneticInductionGigateslaValue"/>.</summary>
        public static implicit operator MagneticInductionGigateslaValue(MagneticInductionValue value)
        {
            // The general value is converted to gigatesla before its number is taken. Taking the
            // number directly would mix units.
            return new MagneticInductionGigateslaValue(value.ConvertTo(MagneticInductionUnit.Gigatesla).Value);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionGigateslaValue"/> into a raw double value.</summary>
        public static implicit operator double(MagneticInductionGigateslaValue value)
        {
            return value.Value;
        }
        /// <summary>Implicitly converts a raw double value into a <see cref="MagneticInductionGigateslaValue"/>.</summary>
        public static implicit operator MagneticInductionGigateslaValue(double value)
        {
            // A plain double is taken to be in gigatesla, with no conversion.
            return new MagneticInductionGigateslaValue(value);
        }

        /// <summary>Compare values for equality.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator ==(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            // Both sides are converted to untyped values, so equality follows DimValue's rules
            // rather than a raw double comparison.
            return((DimValue)left == (DimValue)right);
        }
        /// <summary>Compare values for non-equality.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator !=(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            return((DimValue)left != (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator <(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            return((DimValue)left < (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator <=(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            return((DimValue)left <= (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator >(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            return((DimValue)left > (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator >=(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            return((DimValue)left >= (DimValue)right);
        }

        /// <summary>Negate the value.</summary>
        public static MagneticInductionGigateslaValue operator -(MagneticInductionGigateslaValue dv)
        {
            return new MagneticInductionGigateslaValue(-dv.Value);
        }
        /// <summary>Add two values.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static MagneticInductionGigateslaValue operator +(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            // The sum is computed on untyped values and cast back. The cast re-applies the
            // dimension check and returns the result in gigatesla.
            return (MagneticInductionGigateslaValue)((DimValue)left + (DimValue)right);
        }
        /// <summary>Subtract two values.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static MagneticInductionGigateslaValue operator -(MagneticInductionGigateslaValue left, MagneticInductionGigateslaValue right)
        {
            // The difference is computed on untyped values and cast back, so the result is again
            // in gigatesla.
            return (MagneticInductionGigateslaValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>Multiply a dimless quantity with a unit quantity.</summary>
        public static MagneticInductionGigateslaValue operator *(MagneticInductionGigateslaValue left, double right)
        {
            // Scaling by a plain number keeps the unit. Only the magnitude changes, and no
            // conversion is done.
            return new MagneticInductionGigateslaValue(left.Value * right);
        }
        /// <summary>Multiply a dimless quantity with a unit quantity.</summary>
        public static MagneticInductionGigateslaValue operator *(double left, MagneticInductionGigateslaValue right)
        {
            return new MagneticInductionGigateslaValue(left * right.Value);
        }
        /// <summary>Multiply values in dimensionless and dimensioned quantities together.</summary>
        public static DimValue operator *(MagneticInductionGigateslaValue left, DimValue right)
        {
            // The product can have any dimension, so it stays untyped.
            return ((DimValue)left) * right;
        }
        /// <summary>Divide a dimensioned quantity by a dimensionless quantity.</summary>
        public static MagneticInductionGigateslaValue operator /(MagneticInductionGigateslaValue left, double right)
        {
            // The unit stays gigatesla, and the result passes back through the checked cast. For
            // example, 10 divided by 4 gives 2.5 gigatesla.
            return (MagneticInductionGigateslaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        /// <summary>Divide a dimensionless quantity by a dimensioned quantity.</summary>
        public static DimValue operator /(double left, MagneticInductionGigateslaValue right)
        {
            // The result has the inverse dimension of magnetic induction. It cannot be this type,
            // so an untyped DimValue is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>Divide a dimensioned quantity by another quantity.</summary>
        public static DimValue operator /(MagneticInductionGigateslaValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        /// <summary>Parse a string to a <see cref="MagneticInductionGigateslaValue"/>, using the current preferences.</summary>
        public static bool TryParse(string s, out MagneticInductionGigateslaValue dv)
        {
            DimValue result;

            // The gigatesla unit id is passed to the untyped parser, which uses the current
            // preferences.
            var success = DimValue.TryParse(s, MagneticInductionGigateslaUnit.Instance.Id, out result);

            if (success)
            {
                // Reaching this cast means parsing succeeded. The cast still throws if the parsed
                // text carries a unit of another dimension.
                dv = (MagneticInductionGigateslaValue)result;

                return success;
            }

            // On failure the out value is Zero, not left undefined, and false is returned.
            dv = MagneticInductionGigateslaValue.Zero;

            return success;
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionGigateslaValue"/>.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="preferences">Preferences to use when parsing - default value is DimPreferences.Default.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionGigateslaValue dv)
        {
            DimValue result;

            // The given provider and preferences are passed on together with the gigatesla unit
            // id.
            var success = DimValue.TryParse(s, provider, preferences, MagneticInductionGigateslaUnit.Instance.Id, out result);

            if (success)
            {
                // The cast can still throw if the parsed unit is not magnetic induction.
                dv = (MagneticInductionGigateslaValue)result;

                return success;
            }

            // On failure the out value is Zero and false is returned.
            dv = MagneticInductionGigateslaValue.Zero;

            return success;
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionGigateslaValue"/>, using the current preferences.</summary>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public static MagneticInductionGigateslaValue Parse(string s)
        {
            // Unlike TryParse, a malformed string throws here, and a wrong dimension throws
            // InvalidCastException from the cast.
            return (MagneticInductionGigateslaValue)DimValue.Parse(s, MagneticInductionGigateslaUnit.Instance.Id);
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionGigateslaValue"/>.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="preferences">Preferences to use when parsing - default value is DimPreferences.Default.</param>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public static MagneticInductionGigateslaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionGigateslaValue)DimValue.Parse(s, MagneticInductionGigateslaUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Construction
        /// <summary>Constructs a new instance.</summary>
        public MagneticInductionGigateslaValue(double value)
            : this() //Set members by default
        {
            // Chaining to this() first lets the auto-property setter run on a fully assigned
            // struct.
            Value = value;
        }
        /// <summary>Constructs a new instance from a string..</summary>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public MagneticInductionGigateslaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Gigatesla, provider, preferences);
      
            // The parsed value is converted so that the stored number is in gigatesla.
            Value = value.ConvertTo((DimUnitId)MagneticInductionUnit.Gigatesla).Value;
        }
        #endregion

        #region Public members

        #region Value and Unit
        /// <summary>Gets the unit quantity.</summary>
        public double Value { get; set; }

        /// <summary>Gets the unit of the value.</summary>
        public MagneticInductionUnit Unit
        {
            // The unit is fixed. Value is always read as gigatesla, whatever unit it was built
            // from.
            get { return MagneticInductionUnit.Gigatesla; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }
        IDimUnit IDimValue.DimUnit
        {
            // The registry lookup requires gigatesla to be registered in DimUnitRepository.Units.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion
        #region Unit Conversion
        /// <summary>Creates a new value with the absolute value of the value.</summary>
        public MagneticInductionGigateslaValue Abs()
        {
            return new MagneticInductionGigateslaValue(Math.Abs(Value));
        }
        /// <summary>Converts the value to standard SI units.</summary>
        public MagneticInductionValue ToStandardUnit()
        {
            // If the fixed unit is already the standard unit, the conversion is skipped.
            if(((IDimValue)this).DimUnit.IsStandard)
            {
                return (MagneticInductionValue)this;
            }
            // Otherwise the value is converted to tesla. For example, 2 gigatesla becomes 2e9
            // tesla.
            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)MagneticInductionUnit.Tesla);
        }

        /// <summary>Convert value to a different unit of the same dimension.</summary>
        /// <exception cref="InvalidCastException">Thrown if the units do not have the same dimension, or if the specified unit is not registered and can not be constructed by the library.</exception>
        public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
        {
            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }
        /// <summary>Test if the value can be converted to a different unit of the same dimension.</summary>
        /// <exception cref="InvalidCastException">Thrown if the specified unit id is not registered and can not be constructed by the library.</exception>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }
        /// <summary>Convert value to a different unit of the same dimension, returning the converted value.</summary>
        /// <exception cref="InvalidCastException">Thrown if the units do not have the same dimension, or if the specified unit is not registered and can not be constructed by the library.</exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }
        /// <summary>Returns the value as is, without selecting another unit.</summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // A fixed-unit type keeps its unit, so the preferred system is ignored.
            return this;
        }
        #endregion

        #region Comparison
        /// <summary>Compares this instance to a specified <see cref="IDimValue"/> and returns an indication of their relative value.</summary>
        /// <returns>The value 0 if obj is equal to this instance or if they are not comparable.</returns>
        public int CompareTo(object other)
        {
            // A null or non-dimensional argument compares as equal (0) rather than throwing.
            // Sorting mixed collections therefore does not fail, but it can place such items
            // arbitrarily.
            if (!(other is IDimValue))
            {
                return 0;
            }
            
            // The other value is wrapped as an untyped DimValue. This lets it be in any unit, and
            // the DimValue operators handle the comparison across units.
            var otherDimVal = new DimValue((IDimValue)other);

            if ((DimValue)this < otherDimVal)
            {
                return -1;
            }
            if ((DimValue)this > otherDimVal)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>Compares this instance for equality with an <see cref="object"/>.</summary>
        ///<returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // The argument is compared against the untyped form of this value. The result follows
            // DimValue's rules, not a field-by-field struct comparison.
            return ((DimValue)this).Equals(obj);
        }
        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode() 
        {
          // The hash comes from the same untyped form used by Equals. This keeps the two
          // consistent.
          return ((DimValue)this).GetHashCode();
        }
        #endregion

        #region Formatting
        /// <summary>Converts the numeric value of this instance to its equivalent string representation.</summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation, with a specific format provider.</summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support.</summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support and using the specified culture-specific format information.</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support and using the specified culture-specific format information and preferences.</summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        /// <summary>Converts the numeric value of this instance to its exact (but not overly verbose nor human-friendly) string representation, for serialization purposes.</summary>
        public string ToInvariantAsIsString()
        {
            // This output is the form that the SerValue setter reads back.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion

        #region Interface Implementations
        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting Object keeps Convert from taking a primitive shortcut. Conversions go
            // through ToType and the members below instead.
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
            // Formatting uses the given provider and default preferences.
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
            return Value;
        }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticInductionValue))
            {
                return (MagneticInductionValue)this;
            }
            if (conversionType == typeof(double))
            {
                // This returns the bare number in gigatesla with no unit conversion. The same
                // number in teratesla would be a thousand times smaller.
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                // A request for the interface type is answered with a DimValue, not with this
                // struct.
                return (DimValue)this;
            }
            IDimUnit unit;
            // Other typed values are found by their CLR type and must be of the same dimension.
            // They are built through their double constructor with the converted number. For
            // example, 5 gigatesla requested as the teratesla type gives 0.005.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.MagneticInduction)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            // Any other requested type, including integral and string types, ends here.
            throw new NotSupportedException();
        }
        #endregion
   
        #endregion

        #region Private members
        /// <summary>
        /// The contract stores the value as a string named "Value", not as the raw double. The unit
        /// therefore travels with the number, and the Value property is not itself a data member.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            // Deserialization accepts a string in any magnetic induction unit. It is always parsed
            // with the invariant culture, so it does not depend on the reading machine's culture,
            // and it is converted back to gigatesla.
            set { Value = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture).ConvertTo((DimUnitId)MagneticInductionUnit.Gigatesla).Value; }
        }
        #endregion
    }

    /// <summary>
    /// Represents an amount of magnetic induction.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DimValue.DataContractNamespace)]
    [TypeConverter(typeof(MagneticInductionTerateslaValueTypeConverter))]
    public struct MagneticInductionTerateslaValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Static stuff
        /// <summary>Zero value for the <see cref="MagneticInductionTerateslaValue"/> type.</summary>
        public static readonly MagneticInductionTerateslaValue Zero = new MagneticInductionTerateslaValue(0.0);

        /// <summary>Implicitly converts a <see cref="MagneticInductionTerateslaValue"/> into an untyped <see cref="DimValue"/>.</summary>
        public static implicit operator DimValue(MagneticInductionTerateslaValue value)
        {
            // The fixed unit enum is cast to its id. The number is not scaled.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        /// <summary>Explicitly converts a <see cref="DimValue"/> into a <see cref="MagneticInductionTerateslaValue"/>.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="value"/>' dimension is not magnetic induction.</exception>
        public static explicit operator MagneticInductionTerateslaValue(DimValue value)
        {
            // The check must come before the conversion below. A value of any other dimension is
            // rejected here rather than being handed to ConvertTo.
            if (value.DimUnit.Dimension != Dimension.MagneticInduction)
            {
                throw new InvalidCastException(String.Format(
                                                   Resources.IncompatibleUnits,
                                                   value.DimUnit,
                                                   Dimension.MagneticInduction));
            }
            // Any magnetic induction unit is accepted and converted, so Value always holds
            // teratesla. For example, 5000 gigatesla becomes a Value of 5.
            return new MagneticInductionTerateslaValue(value.ConvertTo((DimUnitId)MagneticInductionUnit.Teratesla).Value);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionTerateslaValue"/> into a <see cref="MagneticInductionValue"/>.</summary>
        public static implicit operator MagneticInductionValue(MagneticInductionTerateslaValue value)
        {
            return new MagneticInductionValue(value.Value, value.Unit);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionValue"/> into a <see cref="MagneticInductionTerateslaValue"/>.</summary>
        public static implicit operator MagneticInductionTerateslaValue(MagneticInductionValue value)
        {
            // The general value is converted to teratesla before its number is taken. Taking the
            // number directly would mix units.
            return new MagneticInductionTerateslaValue(value.ConvertTo(MagneticInductionUnit.Teratesla).Value);
        }
        /// <summary>Implicitly converts a <see cref="MagneticInductionTerateslaValue"/> into a raw double value.</summary>
        public static implicit operator double(MagneticInductionTerateslaValue value)
        {
            return value.Value;
        }
        /// <summary>Implicitly converts a raw double value into a <see cref="MagneticInductionTerateslaValue"/>.</summary>
        public static implicit operator MagneticInductionTerateslaValue(double value)
        {
            // A plain double is taken to be in teratesla, with no conversion.
            return new MagneticInductionTerateslaValue(value);
        }

        /// <summary>Compare values for equality.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator ==(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            // Both sides are converted to untyped values, so equality follows DimValue's rules
            // rather than a raw double comparison.
            return((DimValue)left == (DimValue)right);
        }
        /// <summary>Compare values for non-equality.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator !=(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            return((DimValue)left != (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator <(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            return((DimValue)left < (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator <=(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            return((DimValue)left <= (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator >(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            return((DimValue)left > (DimValue)right);
        }
        /// <summary>Compare values for magnitude.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static bool operator >=(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            return((DimValue)left >= (DimValue)right);
        }

        /// <summary>Negate the value.</summary>
        public static MagneticInductionTerateslaValue operator -(MagneticInductionTerateslaValue dv)
        {
            return new MagneticInductionTerateslaValue(-dv.Value);
        }
        /// <summary>Add two values.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static MagneticInductionTerateslaValue operator +(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            // The sum is computed on untyped values and cast back. The cast re-applies the
            // dimension check and returns the result in teratesla.
            return (MagneticInductionTerateslaValue)((DimValue)left + (DimValue)right);
        }
        /// <summary>Subtract two values.</summary>
        /// <exception cref="InvalidCastException">Thrown if <paramref name="right"/>'s dimension does not match <paramref name="left"/>'s.</exception>
        public static MagneticInductionTerateslaValue operator -(MagneticInductionTerateslaValue left, MagneticInductionTerateslaValue right)
        {
            // The difference is computed on untyped values and cast back, so the result is again
            // in teratesla.
            return (MagneticInductionTerateslaValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>Multiply a dimless quantity with a unit quantity.</summary>
        public static MagneticInductionTerateslaValue operator *(MagneticInductionTerateslaValue left, double right)
        {
            // Scaling by a plain number keeps the unit. Only the magnitude changes, and no
            // conversion is done.
            return new MagneticInductionTerateslaValue(left.Value * right);
        }
        /// <summary>Multiply a dimless quantity with a unit quantity.</summary>
        public static MagneticInductionTerateslaValue operator *(double left, MagneticInductionTerateslaValue right)
        {
            return new MagneticInductionTerateslaValue(left * right.Value);
        }
        /// <summary>Multiply values in dimensionless and dimensioned quantities together.</summary>
        public static DimValue operator *(MagneticInductionTerateslaValue left, DimValue right)
        {
            // The product can have any dimension, so it stays untyped.
            return ((DimValue)left) * right;
        }
        /// <summary>Divide a dimensioned quantity by a dimensionless quantity.</summary>
        public static MagneticInductionTerateslaValue operator /(MagneticInductionTerateslaValue left, double right)
        {
            // The unit stays teratesla, and the result passes back through the checked cast.
            return (MagneticInductionTerateslaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        /// <summary>Divide a dimensionless quantity by a dimensioned quantity.</summary>
        public static DimValue operator /(double left, MagneticInductionTerateslaValue right)
        {
            // The result has the inverse dimension of magnetic induction. It cannot be this type,
            // so an untyped DimValue is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        /// <summary>Divide a dimensioned quantity by another quantity.</summary>
        public static DimValue operator /(MagneticInductionTerateslaValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }

        /// <summary>Parse a string to a <see cref="MagneticInductionTerateslaValue"/>, using the current preferences.</summary>
        public static bool TryParse(string s, out MagneticInductionTerateslaValue dv)
        {
            DimValue result;

            // The teratesla unit id is passed to the untyped parser, which uses the current
            // preferences.
            var success = DimValue.TryParse(s, MagneticInductionTerateslaUnit.Instance.Id, out result);

            if (success)
            {
                // Reaching this cast means parsing succeeded. The cast still throws if the parsed
                // text carries a unit of another dimension.
                dv = (MagneticInductionTerateslaValue)result;

                return success;
            }

            // On failure the out value is Zero, not left undefined, and false is returned.
            dv = MagneticInductionTerateslaValue.Zero;

            return success;
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionTerateslaValue"/>.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="preferences">Preferences to use when parsing - default value is DimPreferences.Default.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionTerateslaValue dv)
        {
            DimValue result;

            // The given provider and preferences are passed on together with the teratesla unit
            // id.
            var success = DimValue.TryParse(s, provider, preferences, MagneticInductionTerateslaUnit.Instance.Id, out result);

            if (success)
            {
                // The cast can still throw if the parsed unit is not magnetic induction.
                dv = (MagneticInductionTerateslaValue)result;

                return success;
            }

            // On failure the out value is Zero and false is returned.
            dv = MagneticInductionTerateslaValue.Zero;

            return success;
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionTerateslaValue"/>, using the current preferences.</summary>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public static MagneticInductionTerateslaValue Parse(string s)
        {
            // Unlike TryParse, a malformed string throws here, and a wrong dimension throws
            // InvalidCastException from the cast.
            return (MagneticInductionTerateslaValue)DimValue.Parse(s, MagneticInductionTerateslaUnit.Instance.Id);
        }
        /// <summary>Parse a string to a <see cref="MagneticInductionTerateslaValue"/>.</summary>
        /// <param name="s">String to parse.</param>
        /// <param name="preferences">Preferences to use when parsing - default value is DimPreferences.Default.</param>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public static MagneticInductionTerateslaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionTerateslaValue)DimValue.Parse(s, MagneticInductionTerateslaUnit.Instance.Id, provider, preferences);
        }
      #endregion

        #region Construction
        /// <summary>Constructs a new instance.</summary>
        public MagneticInductionTerateslaValue(double value)
            : this() //Set members by default
        {
            // Chaining to this() first lets the auto-property setter run on a fully assigned
            // struct.
            Value = value;
        }
        /// <summary>Constructs a new instance from a string..</summary>
        /// <exception cref="FormatException">Thrown if the string is malformatted or inconsistent.</exception>
        public MagneticInductionTerateslaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Teratesla, provider, preferences);
      
            // The parsed value is converted so that the stored number is in teratesla.
            Value = value.ConvertTo((DimUnitId)MagneticInductionUnit.Teratesla).Value;
        }
        #endregion

        #region Public members

        #region Value and Unit
        /// <summary>Gets the unit quantity.</summary>
        public double Value { get; set; }

        /// <summary>Gets the unit of the value.</summary>
        public MagneticInductionUnit Unit
        {
            // The unit is fixed. Value is always read as teratesla, whatever unit it was built
            // from.
            get { return MagneticInductionUnit.Teratesla; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }
        IDimUnit IDimValue.DimUnit
        {
            // The registry lookup requires teratesla to be registered in DimUnitRepository.Units.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion
        #region Unit Conversion
        /// <summary>Creates a new value with the absolute value of the value.</summary>
        public MagneticInductionTerateslaValue Abs()
        {
            return new MagneticInductionTerateslaValue(Math.Abs(Value));
        }
        /// <summary>Converts the value to standard SI units.</summary>
        public MagneticInductionValue ToStandardUnit()
        {
            if(((IDimValue)this).DimUnit.IsStandard)
            {
                return (MagneticInductionValue)this;
            }
            // Otherwise the value is converted to tesla. For example, 2 teratesla becomes 2e12
            // tesla.
            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)MagneticInductionUnit.Tesla);
        }

        /// <summary>Convert value to a different unit of the same dimension.</summary>
        /// <exception cref="InvalidCastException">Thrown if the units do not have the same dimension, or if the specified unit is not registered and can not be constructed by the library.</exception>
        public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
        {
            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }
        /// <summary>Test if the value can be converted to a different unit of the same dimension.</summary>
        /// <exception cref="InvalidCastException">Thrown if the specified unit id is not registered and can not be constructed by the library.</exception>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }
        /// <summary>Convert value to a different unit of the same dimension, returning the converted value.</summary>
        /// <exception cref="InvalidCastException">Thrown if the units do not have the same dimension, or if the specified unit is not registered and can not be constructed by the library.</exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }
        /// <summary>Returns the value as is, without selecting another unit.</summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // A fixed-unit type keeps its unit, so the preferred system is ignored.
            return this;
        }
        #endregion

        #region Comparison
        /// <summary>Compares this instance to a specified <see cref="IDimValue"/> and returns an indication of their relative value.</summary>
        /// <returns>The value 0 if obj is equal to this instance or if they are not comparable.</returns>
        public int CompareTo(object other)
        {
            // A null or non-dimensional argument compares as equal (0) rather than throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            
            // The other value is wrapped as an untyped DimValue. This lets it be in any unit, and
            // the DimValue operators handle the comparison across units.
            var otherDimVal = new DimValue((IDimValue)other);

            if ((DimValue)this < otherDimVal)
            {
                return -1;
            }
            if ((DimValue)this > otherDimVal)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>Compares this instance for equality with an <see cref="object"/>.</summary>
        ///<returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // The argument is compared against the untyped form of this value. The result follows
            // DimValue's rules, not a field-by-field struct comparison.
            return ((DimValue)this).Equals(obj);
        }
        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode() 
        {
          // The hash comes from the same untyped form used by Equals. This keeps the two
          // consistent.
          return ((DimValue)this).GetHashCode();
        }
        #endregion

        #region Formatting
        /// <summary>Converts the numeric value of this instance to its equivalent string representation.</summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation, with a specific format provider.</summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support.</summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support and using the specified culture-specific format information.</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        /// <summary>Converts the numeric value of this instance to its equivalent string representation with value formatting support and using the specified culture-specific format information and preferences.</summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        /// <summary>Converts the numeric value of this instance to its exact (but not overly verbose nor human-friendly) string representation, for serialization purposes.</summary>
        public string ToInvariantAsIsString()
        {
            // This output is the form that the SerValue setter reads back.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion

        #region Interface Implementations
        TypeCode IConvertible.GetTypeCode()
        {
            // Reporting Object keeps Convert from taking a primitive shortcut. Conversions go
            // through ToType and the members below instead.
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
            // Formatting uses the given provider and default preferences.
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
            return Value;
        }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticInductionValue))
            {
                return (MagneticInductionValue)this;
            }
            if (conversionType == typeof(double))
            {
                // This returns the bare number in teratesla with no unit conversion.
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue))
            {
                // A request for the interface type is answered with a DimValue, not with this
                // struct.
                return (DimValue)this;
            }
            IDimUnit unit;
            // Other typed values are found by their CLR type and must be of the same dimension.
            // They are built through their double constructor with the converted number. For
            // example, 5 teratesla requested as the gigatesla type gives 5000.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.MagneticInduction)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            // Any other requested type, including integral and string types, ends here.
            throw new NotSupportedException();
        }
        #endregion
   
        #endregion

        #region Private members
        /// <summary>
        /// The contract stores the value as a string named "Value", not as the raw double. The unit
        /// therefore travels with the number, and the Value property is not itself a data member.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            // Deserialization accepts a string in any magnetic induction unit. It is always parsed
            // with the invariant culture, and it is converted back to teratesla.
            set { Value = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture).ConvertTo((DimUnitId)MagneticInductionUnit.Teratesla).Value; }
        }
        #endregion
    }
}
