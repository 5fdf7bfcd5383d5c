/*
 * Wraps one double measured in gigaamperes per metre as a value type that plugs into the general
 * DimValue system. Most operations go through the implicit conversion to DimValue, which pairs
 * Value with the fixed unit. Comparisons, addition, subtraction, formatting, equality and hashing
 * all run on that DimValue, and results that must come back are cast back, which converts into
 * gigaampere per metre. Scalar multiplication, negation and Abs work on the raw double instead.
 * Parsing, the string constructor and data-contract loading all read text through DimValue and
 * then convert into this unit, so the number is the only state an instance holds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value of gigaampere per metre
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(MagneticFieldIntensityGigaamperePerMetreValueTypeConverter))]
    public struct MagneticFieldIntensityGigaamperePerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Implicit/explicit conversion operators
        /// <summary>
        /// Passes the stored number along with the fixed unit id; every comparison, sum, hash and
        /// ToString below depends on this bridge.
        /// </summary>
        public static implicit operator DimValue(MagneticFieldIntensityGigaamperePerMetreValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);
        public static explicit operator MagneticFieldIntensityGigaamperePerMetreValue(DimValue value)
        {
            // Rejects a DimValue whose unit belongs to another dimension before any conversion is
            // tried, so the cast throws InvalidCastException with the IncompatibleUnits message
            // instead of producing a number.
            if (value.DimUnit.Dimension != Dimension.MagneticFieldIntensity)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFieldIntensity));
            // ConvertTo rescales into gigaampere per metre, so a DimValue in any unit of this
            // dimension arrives here as the equivalent number; only that number is kept.
            return new MagneticFieldIntensityGigaamperePerMetreValue(value.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.GigaamperePerMetre).Value);
        }

        /// <summary>
        /// Widening to the general magnetic-field-intensity value keeps the same number and tags it
        /// with gigaampere per metre, with no rescaling.
        /// </summary>
        public static implicit operator MagneticFieldIntensityValue(MagneticFieldIntensityGigaamperePerMetreValue value) => new MagneticFieldIntensityValue(value.Value, value.Unit);
        /// <summary>
        /// Although implicit, this direction runs a unit conversion on every use, because the
        /// general value may carry any unit of the dimension.
        /// </summary>
        public static implicit operator MagneticFieldIntensityGigaamperePerMetreValue(MagneticFieldIntensityValue value) => new MagneticFieldIntensityGigaamperePerMetreValue(value.ConvertTo(MagneticFieldIntensityUnit.GigaamperePerMetre).Value);

        /// <summary>
        /// Drops the unit, so the caller must remember that the double is in gigaampere per metre.
        /// </summary>
        public static implicit operator double(MagneticFieldIntensityGigaamperePerMetreValue value) => value.Value;
        /// <summary>
        /// Treats any double as already in gigaampere per metre, so 5.0 becomes 5 GA/m without any
        /// conversion.
        /// </summary>
        public static implicit operator MagneticFieldIntensityGigaamperePerMetreValue(double value) => new MagneticFieldIntensityGigaamperePerMetreValue(value);
        #endregion Implicit/explicit conversion operators


        #region Comparison operators
        //Conversions to standard DimValue will automatically take place
        public static bool operator ==(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) == ((DimValue)right); }
        /// <summary>
        /// The != and ordering operators, like == above, lift both sides to DimValue, so their
        /// results, including how NaN behaves, are whatever DimValue's operators define.
        /// </summary>
        public static bool operator !=(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) != ((DimValue)right); }
        public static bool operator <(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) < ((DimValue)right); }
        public static bool operator <=(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) <= ((DimValue)right); }
        public static bool operator >(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) > ((DimValue)right); }
        public static bool operator >=(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return ((DimValue)left) >= ((DimValue)right); }
        #endregion Comparison operators


        #region Arithmetic Operators
        //Unary
        public static MagneticFieldIntensityGigaamperePerMetreValue operator -(MagneticFieldIntensityGigaamperePerMetreValue dv) { return new MagneticFieldIntensityGigaamperePerMetreValue(-dv.Value); }

        //DimValue-DimValue
        public static MagneticFieldIntensityGigaamperePerMetreValue operator +(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return (MagneticFieldIntensityGigaamperePerMetreValue)((DimValue)left + (DimValue)right); }
        /// <summary>
        /// Addition above and subtraction here run in DimValue and come back through the checked
        /// explicit cast, which rescales into gigaampere per metre; for example 5 GA/m minus 2 GA/m
        /// yields 3 GA/m.
        /// </summary>
        public static MagneticFieldIntensityGigaamperePerMetreValue operator -(MagneticFieldIntensityGigaamperePerMetreValue left, MagneticFieldIntensityGigaamperePerMetreValue right) { return (MagneticFieldIntensityGigaamperePerMetreValue)((DimValue)left - (DimValue)right); }

        //Double-DimValue
        public static MagneticFieldIntensityGigaamperePerMetreValue operator *(MagneticFieldIntensityGigaamperePerMetreValue left, double right) { return new MagneticFieldIntensityGigaamperePerMetreValue(left.Value * right); }
        /// <summary>
        /// Scaling by a plain double stays in this type and multiplies Value directly, so 2.5 times
        /// 4 GA/m gives 10 GA/m.
        /// </summary>
        public static MagneticFieldIntensityGigaamperePerMetreValue operator *(double left, MagneticFieldIntensityGigaamperePerMetreValue right) { return new MagneticFieldIntensityGigaamperePerMetreValue(left * right.Value); }
        /// <summary>
        /// A product with another DimValue leaves this type, because the resulting dimension
        /// depends on the other operand and DimValue's operator decides it.
        /// </summary>
        public static DimValue operator *(MagneticFieldIntensityGigaamperePerMetreValue left, DimValue right) { return ((DimValue)left) * right; }

        //DimValue-Double
        public static MagneticFieldIntensityGigaamperePerMetreValue operator /(MagneticFieldIntensityGigaamperePerMetreValue left, double right) { return (MagneticFieldIntensityGigaamperePerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
        /// <summary>
        /// Dividing by a double above keeps the unit (10 GA/m divided by 4 is 2.5 GA/m, and zero
        /// follows double rules); a double divided by this value starts as a dimensionless
        /// DimValue, so the quotient is a DimValue rather than this type.
        /// </summary>
        public static DimValue operator /(double left, MagneticFieldIntensityGigaamperePerMetreValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right); }
        public static DimValue operator /(MagneticFieldIntensityGigaamperePerMetreValue left, DimValue right) { return ((DimValue)left) / right; }
        #endregion Arithmetic Operators

        #region Parse functions
        /// <summary>
        /// Parses through DimValue with this unit's id as the unit argument, then casts, which
        /// rescales a parsed value of this dimension into gigaampere per metre; on failure dv is
        /// the default, Value 0, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out MagneticFieldIntensityGigaamperePerMetreValue dv)
        {
            DimValue value;
            if (DimValue.TryParse(s, MagneticFieldIntensityGigaamperePerMetreUnit.Instance.Id, out value))
            {
                dv = (MagneticFieldIntensityGigaamperePerMetreValue)value;
                return true;
            }
            dv = default(MagneticFieldIntensityGigaamperePerMetreValue);
            return false;
        }
        /// <summary>
        /// Same flow with a culture and preferences; DimValue.TryParse takes the unit id after the
        /// preferences here, while DimValue.Parse takes it before the provider.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityGigaamperePerMetreValue dv)
        {
            DimValue value;
            if (DimValue.TryParse(s, provider, preferences, MagneticFieldIntensityGigaamperePerMetreUnit.Instance.Id, out value))
            {
                dv = (MagneticFieldIntensityGigaamperePerMetreValue)value;
                return true;
            }
            dv = default(MagneticFieldIntensityGigaamperePerMetreValue);
            return false;
        }
        /// <summary>
        /// Parse errors surface as whatever DimValue.Parse throws, and if the parsed unit belongs
        /// to another dimension the cast throws InvalidCastException.
        /// </summary>
        public static MagneticFieldIntensityGigaamperePerMetreValue Parse(string s)
        {
            DimValue value = DimValue.Parse(s, MagneticFieldIntensityGigaamperePerMetreUnit.Instance.Id);
            return (MagneticFieldIntensityGigaamperePerMetreValue)value;
        }
        public static MagneticFieldIntensityGigaamperePerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, MagneticFieldIntensityGigaamperePerMetreUnit.Instance.Id, provider, preferences);
            return (MagneticFieldIntensityGigaamperePerMetreValue)value;
        }
        #endregion Parse functions

        #region Constructors
        /// <summary>
        /// Stores the number as given, read as gigaampere per metre.
        /// </summary>
        public MagneticFieldIntensityGigaamperePerMetreValue(double value) { this.Value = value; }
        /// <summary>
        /// Parses with gigaampere per metre passed as the unit and then converts, so text in
        /// another unit of this dimension is rescaled before it is stored; null provider and
        /// preferences go straight to DimValue.Parse.
        /// </summary>
        public MagneticFieldIntensityGigaamperePerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)MagneticFieldIntensityUnit.GigaamperePerMetre, provider, preferences);
            Value = value.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.GigaamperePerMetre).Value;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The only per-instance state; its public setter makes the struct mutable, so changing a
        /// copy leaves the original untouched.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// The unit is fixed by the type and never stored, which is why every conversion to
        /// DimValue reattaches it.
        /// </summary>
        public MagneticFieldIntensityUnit Unit => MagneticFieldIntensityUnit.GigaamperePerMetre;

        DimUnitId IDimValue.DimUnitId { get => (DimUnitId)Unit; }
        /// <summary>
        /// Looked up in DimUnitRepository on every access, so it relies on the repository holding
        /// an entry for this unit's id.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get => DimUnitRepository.Units[(DimUnitId)Unit]; }
        #endregion Properties

        #region Conversion functions
        /// <summary>
        /// Stays in this unit: -4 GA/m becomes 4 GA/m.
        /// </summary>
        public MagneticFieldIntensityGigaamperePerMetreValue Abs() => new MagneticFieldIntensityGigaamperePerMetreValue(Math.Abs(Value));

        public MagneticFieldIntensityValue ToStandardUnit()
        {
            // If the repository marks gigaampere per metre as standard, the value is returned in
            // its own unit; otherwise it is converted to ampere per metre.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (MagneticFieldIntensityValue)this;
            return (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFieldIntensityUnit.AmperePerMetre);
        }

        /// <summary>
        /// Returns the general value type so the target can be any unit of this dimension, with
        /// DimUnitConverter doing the rescaling.
        /// </summary>
        public MagneticFieldIntensityValue ConvertTo(MagneticFieldIntensityUnit unit) => (MagneticFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        /// <summary>
        /// Only asks DimUnitConverter whether a path from this unit to the target id exists;
        /// nothing is converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);
        /// <summary>
        /// The value comes back unchanged in gigaampere per metre whatever system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
        #endregion Conversion functions

        #region Overrides
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as 0 rather than
            // throwing.
            if (!(other is IDimValue))
                return 0;

            // Wrapping the other value as a DimValue lets DimValue's ordering handle a differing
            // unit; when neither < nor > holds, the result is 0.
            DimValue otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue)
                return -1;
            if ((DimValue)this > otherValue)
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// Equality and hashing both defer to DimValue, so the two follow the same rules.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        /// <summary>
        /// Each ToString overload forwards to the matching DimValue overload with a trailing true
        /// argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
        /// <summary>
        /// The data-contract getter below uses this culture-invariant text.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();
        #endregion Overrides

        #region IConvertible implementation
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Returns the raw number in gigaampere per metre and ignores the provider.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks run in order: the general value type, double, DimValue, IDimValue (answered
            // with a boxed DimValue), then any unit-specific type registered in
            // DimUnitRepository.UnitsByType.
            if (conversionType == typeof(MagneticFieldIntensityValue))
                return (MagneticFieldIntensityValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // A registered type of this dimension gets the value converted to its unit and is
            // created through a constructor taking one double, which such a type must therefore
            // have.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.MagneticFieldIntensity)
            {
                DimValue dv = DimUnitConverter.Convert((DimValue)this, unit.Id);
                return Activator.CreateInstance(conversionType, dv.Value);
            }

            // Any other type, including unit types of other dimensions, is rejected.
            throw new NotSupportedException();
        }
        #endregion IConvertible implementation

        #region Data contract serialization
        /// <summary>
        /// The data-contract serializer sees only this private string, named Value, because the
        /// Value property carries no DataMember.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Loading parses with the invariant culture and accepts any unit of magnetic field
                // intensity, then rescales into gigaampere per metre, so a payload written in
                // another unit of this dimension loads as the equivalent number.
                var dimValue = DimValue.Parse(value, Dimension.MagneticFieldIntensity, System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)MagneticFieldIntensityUnit.GigaamperePerMetre).Value;
            }
        }
        #endregion Data contract serialization

        #region Static Constants
        /// <summary>
        /// Shared zero; reading this readonly struct field yields a copy.
        /// </summary>
        public static readonly MagneticFieldIntensityGigaamperePerMetreValue Zero = new MagneticFieldIntensityGigaamperePerMetreValue(0);
        #endregion Static Constants
    }
}
