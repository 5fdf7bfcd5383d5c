/*
 * Holds a magnetic field intensity fixed in nanoamperes per metre, keeping only a double while a
 * constant property supplies the unit. Comparison, addition, subtraction, parsing, formatting and
 * unit conversion widen the value to DimValue, do the work there, and return through the explicit
 * cast that checks the dimension and rescales into nanoamperes per metre. Negation, Abs and
 * scaling by a double change the number directly. A private string property carries the value
 * through data contract serialization, and IConvertible covers string, double and related
 * dimensional types, throwing NotSupportedException for other primitive targets.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Text;
    using Melnotro.Data.Dimensional.Properties;
    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// Under data contract serialization only SerValue is a DataMember, so the number is written as
    /// text named Value; TypeDescriptor-based code uses the converter named in the TypeConverter
    /// attribute.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticFieldIntensityNanoamperePerMetreValueTypeConverter))]
    public struct MagneticFieldIntensityNanoamperePerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Same as default(MagneticFieldIntensityNanoamperePerMetreValue), whose Value is 0 as
        /// well.
        /// </summary>
        public static readonly MagneticFieldIntensityNanoamperePerMetreValue Zero = new MagneticFieldIntensityNanoamperePerMetreValue(0);

        /// <summary>
        /// Loses nothing: the number is paired with this type's unit id, and most operators below
        /// rely on it.
        /// </summary>
        public static implicit operator DimValue(MagneticFieldIntensityNanoamperePerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Another dimension throws InvalidCastException; otherwise the value is rescaled, so by SI
        /// prefixes a DimValue of 1 ampere per metre becomes 1000000000 here.
        /// </summary>
        public static explicit operator MagneticFieldIntensityNanoamperePerMetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.MagneticFieldIntensity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFieldIntensity));
            return new MagneticFieldIntensityNanoamperePerMetreValue(value.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.NanoamperePerMetre).Value);
        }

        /// <summary>
        /// The number and the nanoampere unit pass over unchanged.
        /// </summary>
        public static implicit operator MagneticFieldIntensityValue(MagneticFieldIntensityNanoamperePerMetreValue value)
        {
            return new MagneticFieldIntensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit but rescaling: a general value of 0.5 microamperes per metre becomes 500 here,
        /// with floating point rounding.
        /// </summary>
        public static implicit operator MagneticFieldIntensityNanoamperePerMetreValue(MagneticFieldIntensityValue value)
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(value.ConvertTo(MagneticFieldIntensityUnit.NanoamperePerMetre).Value);
        }

        /// <summary>
        /// The unit is dropped; the double counts nanoamperes per metre, a billion times the
        /// amperes-per-metre figure.
        /// </summary>
        public static implicit operator double(MagneticFieldIntensityNanoamperePerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is read as nanoamperes per metre with no conversion.
        /// </summary>
        public static implicit operator MagneticFieldIntensityNanoamperePerMetreValue(double value)
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(value);
        }

        /// <summary>
        /// Both operands share one unit, so the result depends on how DimValue compares values of a
        /// single unit.
        /// </summary>
        public static bool operator ==(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// The four ordering operators all defer to DimValue's comparison in the same way.
        /// </summary>
        public static bool operator <(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Changes the sign of the number alone: 5 gives -5.
        /// </summary>
        public static MagneticFieldIntensityNanoamperePerMetreValue operator -(MagneticFieldIntensityNanoamperePerMetreValue dv)
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(-dv.Value);
        }

        /// <summary>
        /// Added as DimValue and cast back; 2 plus 3 passes the dimension check and gives 5
        /// nanoamperes per metre.
        /// </summary>
        public static MagneticFieldIntensityNanoamperePerMetreValue operator +(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (MagneticFieldIntensityNanoamperePerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static MagneticFieldIntensityNanoamperePerMetreValue operator -(MagneticFieldIntensityNanoamperePerMetreValue left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return (MagneticFieldIntensityNanoamperePerMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies the number itself, so 3 times 2 gives 6 with no round trip through DimValue.
        /// </summary>
        public static MagneticFieldIntensityNanoamperePerMetreValue operator *(MagneticFieldIntensityNanoamperePerMetreValue left, double right)
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(left.Value * right);
        }

        public static MagneticFieldIntensityNanoamperePerMetreValue operator *(double left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(left * right.Value);
        }

        /// <summary>
        /// Left as DimValue because the product's unit is whatever DimValue derives.
        /// </summary>
        public static DimValue operator *(MagneticFieldIntensityNanoamperePerMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The doubles are divided first, so 9 / 3 gives 3; a zero divisor yields IEEE infinity, or
        /// NaN for 0 / 0.
        /// </summary>
        public static MagneticFieldIntensityNanoamperePerMetreValue operator /(MagneticFieldIntensityNanoamperePerMetreValue left, double right)
        {
            return (MagneticFieldIntensityNanoamperePerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The dividend becomes a dimensionless value; the quotient is not a field intensity and
        /// stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, MagneticFieldIntensityNanoamperePerMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(MagneticFieldIntensityNanoamperePerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Unitless text is read as nanoamperes per metre, and a value in another accepted unit is
        /// rescaled by the cast.
        /// </summary>
        public static bool TryParse(string s, out MagneticFieldIntensityNanoamperePerMetreValue dv)
        {
            DimValue dv1;
            var success = DimValue.TryParse(s, MagneticFieldIntensityNanoamperePerMetreUnit.Instance.Id, out dv1);
            if (success)
            {
                // Should DimValue.TryParse succeed with a unit of another dimension, the cast
                // throws InvalidCastException rather than the method returning false.
                dv = (MagneticFieldIntensityNanoamperePerMetreValue)dv1;
                return success;
            }

            // A failed parse leaves the default, Value 0, equal to Zero.
            dv = new MagneticFieldIntensityNanoamperePerMetreValue();
            return success;
        }

        /// <summary>
        /// In this overload the provider and preferences precede the default unit id, the reverse
        /// of Parse's order.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityNanoamperePerMetreValue dv)
        {
            DimValue dv1;
            var success = DimValue.TryParse(s, provider, preferences, MagneticFieldIntensityNanoamperePerMetreUnit.Instance.Id, out dv1);
            if (success)
            {
                dv = (MagneticFieldIntensityNanoamperePerMetreValue)dv1;
                return success;
            }

            dv = new MagneticFieldIntensityNanoamperePerMetreValue();
            return success;
        }

        /// <summary>
        /// DimValue.Parse errors propagate, and text of another dimension fails at the cast.
        /// </summary>
        public static MagneticFieldIntensityNanoamperePerMetreValue Parse(string s)
        {
            return (MagneticFieldIntensityNanoamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityNanoamperePerMetreUnit.Instance.Id);
        }

        public static MagneticFieldIntensityNanoamperePerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticFieldIntensityNanoamperePerMetreValue)DimValue.Parse(s, MagneticFieldIntensityNanoamperePerMetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// The double is stored unchecked; NaN and infinities are kept.
        /// </summary>
        public MagneticFieldIntensityNanoamperePerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The text is parsed with this unit as default, as Parse does; any unit of magnetic field
        /// intensity is accepted and rescaled into this unit.
        /// </summary>
        public MagneticFieldIntensityNanoamperePerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)MagneticFieldIntensityUnit.NanoamperePerMetre, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.NanoamperePerMetre).Value;
        }

        /// <summary>
        /// The struct's only state; assigning it on a copy does not affect the original.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the unit used to represent this value.
        /// </summary>
        public MagneticFieldIntensityUnit Unit
        {
            // No field behind it, so each instance reports nanoamperes per metre.
            get { return MagneticFieldIntensityUnit.NanoamperePerMetre; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Fetched from the unit repository on every call.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Uses the number directly: -4.5 gives 4.5.
        /// </summary>
        public MagneticFieldIntensityNanoamperePerMetreValue Abs()
        {
            return new MagneticFieldIntensityNanoamperePerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this value to the standard unit in its dimension.
        /// </summary>
        /// <returns>Result of conversion</returns>
        public MagneticFieldIntensityValue ToStandardUnit()
        {
            // Returned unchanged if the repository marks this unit standard; otherwise converted
            // to amperes per metre, so 2500000000 gives 2.5 by SI prefixes.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (MagneticFieldIntensityValue)this;
            }

            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFieldIntensityUnit.AmperePerMetre);
        }

        /// <summary>
        /// Converts value from from a specified unit to another.
        /// </summary>
        /// <param name="unit">Target unit</param>
        /// <returns>Result value</returns>
        public MagneticFieldIntensityValue ConvertTo(MagneticFieldIntensityUnit unit)
        {
            // Produces the general field intensity type carrying the requested unit.
            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Decided by the units alone; Value plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface receives a DimValue rather than this struct.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored and the value keeps its nanoampere unit.
            return this;
        }

        /// <summary>
        /// A null argument or one that isn't an IDimValue yields 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            // Wrapping the other value as DimValue lets values in different units be ordered.
            var otherValue = new DimValue((IDimValue)other);

            // If neither strict test holds, 0 is returned.
            if ((DimValue)this < otherValue)
                return -1;
            if ((DimValue)this > otherValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode share the DimValue path, so they agree with each other.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // All ToString overloads pass true as DimValue's trailing argument.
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
        
        /// <summary>
        /// Outputs the value as invariant culture string. No further rounding is applied and no unit name will
        /// be displayed.
        /// </summary>
        /// <returns>Invariant culture string</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <summary>
        /// With Object as the type code, System.Convert falls back on the ToXxx members, most of
        /// which throw.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Beyond string, double and ToType's types, every conversion throws.
        /// </summary>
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
            // Calls the overload whose preferences default to null.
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

        /// <summary>
        /// Returns the number in nanoamperes per metre and ignores provider.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// The general type, double, DimValue and IDimValue are checked first, then registered
        /// types of this dimension.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticFieldIntensityValue))
                return (MagneticFieldIntensityValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // An IDimValue request is answered with a DimValue.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit newUnit;
            // Only a CLR type the repository maps to a field intensity unit passes.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out newUnit) && newUnit.Dimension == Dimension.MagneticFieldIntensity)
            {
                // The target type must accept the converted double in a constructor; 2000
                // nanoamperes per metre reaches a microampere type as 2.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, newUnit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Private string property serialized under the name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                // Emits the invariant number with no unit name.
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Parses invariant text in this dimension and rescales the result to nanoamperes
                // per metre.
                var dv = DimValue.Parse(value, Dimension.MagneticFieldIntensity, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.NanoamperePerMetre).Value;
            }
        }
    }
}
