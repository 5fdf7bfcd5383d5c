using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Type for a length held as a raw double that is always in inches; the unit is fixed by the
    /// type and is never stored, so only Value travels with the struct.
    /// </summary>
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(LengthInchValueTypeConverter))]
    [Serializable]
    public struct LengthInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Same value as default(LengthInchValue), because a default struct also has Value 0.0.
        /// </summary>
        public static readonly LengthInchValue Zero = new LengthInchValue(0.0);

        #region Conversion Operators
        public static implicit operator DimValue(LengthInchValue value)
        {
            // Every unit-aware operation in this type goes through this conversion, so
            // comparisons, sums and formatting all rest on DimValue and use inches as the unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: any non-length DimValue throws InvalidCastException
        /// instead of being read as inches.
        /// </summary>
        public static explicit operator LengthInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Length)
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Length));
            // The length is rescaled to inches, so a DimValue of 500 mils becomes Value 0.5.
            return new LengthInchValue(value.ConvertTo((DimUnitId)LengthUnit.Inch).Value);
        }

        public static implicit operator LengthValue(LengthInchValue value)
        {
            return new LengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it rescales; a LengthValue of 250 mils gives Value 0.25, and very
        /// small values in small units can lose precision in the double.
        /// </summary>
        public static implicit operator LengthInchValue(LengthValue value)
        {
            return new LengthInchValue(value.ConvertTo(LengthUnit.Inch).Value);
        }

        public static implicit operator double(LengthInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Implicit, so a bare number is always taken as inches; assigning 0.062 gives 0.062
        /// inches, whatever unit the caller had in mind.
        /// </summary>
        public static implicit operator LengthInchValue(double value)
        {
            return new LengthInchValue(value);
        }

        #endregion

        #region Comparison Operators
        /// <summary>
        /// Compares two values for equality.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>     
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator ==(LengthInchValue left, LengthInchValue right)
        {
            // Equality is decided by DimValue after both sides become DimValues, not by a direct
            // double ==.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Compares two values for inequality.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>     
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator !=(LengthInchValue left, LengthInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether a value is less than another value.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>       
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator <(LengthInchValue left, LengthInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether a value is less than or equal to another value.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>       
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator <=(LengthInchValue left, LengthInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether a value is greater than another value.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>       
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator >(LengthInchValue left, LengthInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Evaluates whether a value is greater than or equal to another value.
        /// </summary>
        /// <remarks>
        /// Units are taken into account when comparing values.
        /// </remarks>     
        /// <param name="left">
        /// The left-hand side of the comparison.
        /// </param>
        /// <param name="right">
        /// The right-hand side of the comparison.
        /// </param>
        public static bool operator >=(LengthInchValue left, LengthInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion

        #region Unary Arithmetic Operators
        /// <summary>
        /// Only the number is negated; the unit stays inches.
        /// </summary>
        public static LengthInchValue operator -(LengthInchValue dv)
        {
            return new LengthInchValue(-dv.Value);
        }
        #endregion

        #region Binary Arithmetic Operators
        /// <summary>
        /// Adds two dimension values.
        /// </summary>
        /// <remarks>
        /// When adding two value units, the units of the right hand side value is 
        /// first converted to the units of the left hand side value then the operation proceeds.
        /// </remarks>
        /// <param name="left">
        /// The left hand side value.
        /// </param>
        /// <param name="right">
        /// The right hand side value.
        /// </param>       
        public static LengthInchValue operator +(LengthInchValue left, LengthInchValue right)
        {
            // The sum is computed as a DimValue and then cast back, which rescales to inches and
            // throws if DimValue addition gives a result that is not a length.
            return (LengthInchValue)((DimValue)left + (DimValue)right);
        }


        /// <summary>
        /// Subtracts a dimension value from another dimension value.
        /// </summary>
        /// <remarks>
        /// When subtracting two value units, the units of the right hand side value is 
        /// first converted to the units of the left hand side value then the operation proceeds.
        /// </remarks> 
        /// <param name="left">
        /// The left hand side value.
        /// </param>
        /// <param name="right">
        /// The right hand side value.
        /// </param>
        public static LengthInchValue operator -(LengthInchValue left, LengthInchValue right)
        {
            return (LengthInchValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain double keeps the unit: 0.5 inch times 3 gives 1.5 inches.
        /// </summary>
        public static LengthInchValue operator *(LengthInchValue left, double right)
        {
            return new LengthInchValue(left.Value * right);
        }

        public static LengthInchValue operator *(double left, LengthInchValue right)
        {
            return new LengthInchValue(left * right.Value);
        }

        /// <summary>
        /// The result is a DimValue, since multiplying by another dimensional value can give a
        /// different dimension, such as an area.
        /// </summary>
        public static DimValue operator *(LengthInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static LengthInchValue operator /(LengthInchValue left, double right)
        {
            // Unlike operator *, this goes through DimValue and the checked explicit cast before
            // it returns; dividing by zero follows double rules and gives infinity or NaN, not an
            // exception.
            return (LengthInchValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        public static DimValue operator /(double left, LengthInchValue right)
        {
            // The number becomes a dimensionless DimValue before it is divided, so 1 / length
            // gives a DimValue with an inverse-length unit, not a length.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(LengthInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion

        #region Parse
        /// <summary>
        /// Text with no unit is read as inches, the default unit passed in; on failure dv is the
        /// zero value and false is returned.
        /// </summary>
        public static bool TryParse(string s, out LengthInchValue dv)
        {
            DimValue dimValue;
            // When parsing succeeds, the explicit cast that follows still throws
            // InvalidCastException if the text names a unit of some other dimension.
            bool result = DimValue.TryParse(s, LengthInchUnit.Instance.Id, out dimValue);
            if (result)
                dv = (LengthInchValue)dimValue;
            else
                dv = new LengthInchValue();
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LengthInchValue dv)
        {
            DimValue dimValue;
            bool result = DimValue.TryParse(s, provider, preferences, LengthInchUnit.Instance.Id, out dimValue);
            if (result)
                dv = (LengthInchValue)dimValue;
            else
                dv = new LengthInchValue();
            return result;
        }

        public static LengthInchValue Parse(string s)
        {
            return (LengthInchValue)DimValue.Parse(s, LengthInchUnit.Instance.Id);
        }

        public static LengthInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LengthInchValue)DimValue.Parse(s, LengthInchUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors
        public LengthInchValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Text must parse as a length in any length unit and is then rescaled, so "62 mil" gives
        /// Value 0.062.
        /// </summary>
        public LengthInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)LengthUnit.Inch, provider, preferences);
            this.Value = value.ConvertTo((DimUnitId)LengthUnit.Inch).Value;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Serializable, string representation of the dimensional value in invariant format.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the value with its unit in invariant form, so the stored text does not depend
            // on the current culture.
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Read back with the invariant culture and any length unit, then rescaled, so
                // stored text in another length unit is still loaded as inches.
                DimValue dimValue = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
                this.Value = dimValue.ConvertTo((DimUnitId)LengthUnit.Inch).Value;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Settable, so although the struct is a value type, callers can change Value in place on a
        /// local copy.
        /// </summary>
        public double Value { get; set; }
        public LengthUnit Unit { get { return LengthUnit.Inch; } }

        #region Explicit IDimValue Members
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)this.Unit; } }
        /// <summary>
        /// Looks up the unit in DimUnitRepository.Units on each access, so inches must be
        /// registered there.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; } }

        #endregion
        #endregion

        #region Methods
        public LengthInchValue Abs()
        {
            return new LengthInchValue(Math.Abs(this.Value));
        }

        public LengthValue ToStandardUnit()
        {
            // If inches are registered as the standard unit the value is returned as is; otherwise
            // it is converted to metres.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (LengthValue)this;
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LengthUnit.Metre);
        }

        public LengthValue ConvertTo(LengthUnit unit)
        {
            return (LengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        #region Explicit IDimValue Members
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }
        /// <summary>
        /// Never changes unit: the preferred system is ignored and the boxed value is returned as
        /// it is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }
        #endregion

        #endregion

        #region Interface implementations: IComparable
        /// <summary>
        /// Returns 0 for null or any argument that is not an IDimValue, so such arguments sort as
        /// equal to this value instead of throwing.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            // Another dimensional value of any unit is compared through DimValue, so unit
            // conversion is left to DimValue's operators.
            var otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
                return -1;
            if ((DimValue)this > otherValue)
                return 1;
            return 0;
        }
        #endregion

        #region Interface implementations: ToString()/Format()
        public override string ToString()
        {
            // Every overload passes true as the last DimValue argument, so all text output here
            // formats the same way.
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
        #endregion

        #region Equals & hash code
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue, and obj is not converted, so Equals can disagree
            // with == when obj is this struct type.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash comes from the DimValue form, so it lines up with DimValue's own equality.
            return ((DimValue)this).GetHashCode();
        }
        #endregion

        #region Interface implementations: IConvertible

        /// <summary>
        /// Only double, string and ToType are supported; every other primitive conversion throws
        /// NotSupportedException.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider, (IDimPreferences)null); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// Converts the value of this DimValue to a double-precision floating point number.
        /// </summary>
        /// <returns>A double-precision floating point number that represents the value of this DimValue.</returns>
        /// <param name="provider">
        /// Ignored. Use null. Included for the sake of interface correctness.
        /// </param>
        double IConvertible.ToDouble(IFormatProvider provider) { return this.Value; }

        /// <summary>
        /// Handles known targets first; any other type is accepted only if it is registered in
        /// UnitsByType for a length unit.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LengthValue)) return (LengthValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.Length)
            {
                // The target type is built by reflection with one double argument, the value
                // converted to that type's unit, so it must have a public constructor that takes a
                // double.
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value });
            }
            throw new NotSupportedException();
        }
        #endregion
    }
}
