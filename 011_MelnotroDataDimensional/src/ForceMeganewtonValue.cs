/*
 * Represents a force whose number is always held in meganewtons: the struct keeps only a double,
 * and ForceUnit.Meganewton is supplied wherever a unit is needed. Comparison, equality, hashing,
 * formatting, addition and subtraction go through DimValue, built from the number and the
 * meganewton unit id. Results returning through the explicit DimValue cast are checked to be a
 * force and rescaled to meganewtons. Implicit conversions with ForceValue and double let it stand
 * in for the general force type. Data contract serialization stores a unit-bearing invariant
 * string through the private SerValue property.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Because SerValue is the only data member, a serialized instance holds a single string named
    /// Value. TypeDescriptor-based conversions go through ForceMeganewtonValueTypeConverter.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ForceMeganewtonValueTypeConverter))]
    public struct ForceMeganewtonValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Value is the only state, so Zero and default(ForceMeganewtonValue) are the same value.
        /// </summary>
        public static readonly ForceMeganewtonValue Zero = new ForceMeganewtonValue(0);

        /// <summary>
        /// The number is tagged with the meganewton unit id as is, without rescaling. Comparisons,
        /// equality, formatting, addition and subtraction are built on this conversion.
        /// </summary>
        public static implicit operator DimValue(ForceMeganewtonValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException unless the DimValue's unit is a force, then rescales into
        /// meganewtons. For example, 2500 kN gives 2.5 under the SI ratio.
        /// </summary>
        public static explicit operator ForceMeganewtonValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Force));

            return new ForceMeganewtonValue(value.ConvertTo((DimUnitId)ForceUnit.Meganewton).Value);
        }

        /// <summary>
        /// The ForceValue produced keeps the meganewton unit and the same number.
        /// </summary>
        [SuppressMessage("Design", "CA1019:Define accessors for attribute arguments", Justification = "Workaround for standard built in value types (seamless conversions)")]
        public static implicit operator ForceValue(ForceMeganewtonValue value)
        {
            return new ForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit because a ForceValue is always a force; only rescaling into meganewtons is
        /// needed.
        /// </summary>
        public static implicit operator ForceMeganewtonValue(ForceValue value)
        {
            return new ForceMeganewtonValue(value.ConvertTo(ForceUnit.Meganewton).Value);
        }

        /// <summary>
        /// Returns the meganewton number and loses the unit. The same double passed into the
        /// kilonewton struct would be read as kilonewtons.
        /// </summary>
        [SuppressMessage("Design", "CA1019:Define accessors for attribute arguments", Justification = "Workaround for standard built in value types (seamless conversions)")]
        public static implicit operator double(ForceMeganewtonValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is read as meganewtons, so 0.75 becomes 0.75 MN.
        /// </summary>
        public static implicit operator ForceMeganewtonValue(double value)
        {
            return new ForceMeganewtonValue(value);
        }

        /// <summary>
        /// All six comparison operators defer to DimValue on the two meganewton-tagged values, so
        /// their behaviour follows DimValue's rules.
        /// </summary>
        public static bool operator ==(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// The unit is unchanged, so the sign of Value is flipped directly.
        /// </summary>
        public static ForceMeganewtonValue operator -(ForceMeganewtonValue dv)
        {
            return new ForceMeganewtonValue(-dv.Value);
        }

        /// <summary>
        /// DimValue does the addition and subtraction. The checked cast then converts the result
        /// back into meganewtons.
        /// </summary>
        public static ForceMeganewtonValue operator +(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (ForceMeganewtonValue)((DimValue)left + (DimValue)right);
        }

        public static ForceMeganewtonValue operator -(ForceMeganewtonValue left, ForceMeganewtonValue right)
        {
            return (ForceMeganewtonValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// A plain factor keeps the unit, so Value is scaled directly: 0.5 MN times 4 gives 2 MN.
        /// </summary>
        public static ForceMeganewtonValue operator *(ForceMeganewtonValue left, double right)
        {
            return new ForceMeganewtonValue(left.Value * right);
        }

        public static ForceMeganewtonValue operator *(double left, ForceMeganewtonValue right)
        {
            return new ForceMeganewtonValue(left * right.Value);
        }

        /// <summary>
        /// A product with another DimValue may be a different dimension, so it is returned as
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ForceMeganewtonValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is wrapped in a meganewton DimValue and cast back through the force check.
        /// A zero divisor gives infinity or NaN by double rules.
        /// </summary>
        public static ForceMeganewtonValue operator /(ForceMeganewtonValue left, double right)
        {
            return (ForceMeganewtonValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Forms a dimensionless DimValue from the number and divides it by the force. DimValue
        /// division decides the unit of the result.
        /// </summary>
        public static DimValue operator /(double left, ForceMeganewtonValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ForceMeganewtonValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Meganewtons serve as the default unit for text without one. A successful parse is cast
        /// and rescaled to meganewtons; a failed one leaves dv at default, with Value 0.
        /// </summary>
        public static bool TryParse(string s, out ForceMeganewtonValue dv)
        {
            bool ok = DimValue.TryParse(s, ForceMeganewtonUnit.Instance.Id, out DimValue dvbase);
            if (ok)
            {
                dv = (ForceMeganewtonValue)dvbase;
                return ok;
            }
            dv = default(ForceMeganewtonValue);
            return ok;
        }

        /// <summary>
        /// Behaves like the short overload but forwards culture and preferences. The default unit
        /// id is the last argument here, after provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ForceMeganewtonValue dv)
        {
            bool ok = DimValue.TryParse(s, provider, preferences, ForceMeganewtonUnit.Instance.Id, out DimValue dvbase);
            if (ok)
            {
                dv = (ForceMeganewtonValue)dvbase;
                return ok;
            }
            dv = default(ForceMeganewtonValue);
            return ok;
        }

        /// <summary>
        /// The parsed DimValue is cast, so text in any force unit ends up as a meganewton number.
        /// </summary>
        public static ForceMeganewtonValue Parse(string s)
        {
            return (ForceMeganewtonValue)DimValue.Parse(s, ForceMeganewtonUnit.Instance.Id);
        }

        /// <summary>
        /// preferences is optional. The default unit id precedes provider and preferences in this
        /// call, unlike the TryParse overload.
        /// </summary>
        public static ForceMeganewtonValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ForceMeganewtonValue)DimValue.Parse(s, ForceMeganewtonUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Takes the number as meganewtons with no checks, so NaN and infinities are stored as
        /// given.
        /// </summary>
        public ForceMeganewtonValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The text is parsed with meganewtons as the default unit, as Parse does, and any force
        /// unit in the text is converted to meganewtons.
        /// </summary>
        public ForceMeganewtonValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // ConvertTo also runs when the text has no unit, converting meganewtons to
            // meganewtons.
            DimValue temp = DimValue.Parse(s, (DimUnitId)ForceUnit.Meganewton, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)ForceUnit.Meganewton).Value;
        }

        /// <summary>
        /// Because this is a struct, setting Value on a copy, such as one read from a collection,
        /// leaves the original unchanged.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The getter writes ToInvariantAsIsString output. The setter parses it as a force in
        /// invariant culture and rescales it to meganewtons, so data written in another force unit
        /// still loads.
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
                // The parse is given Dimension.Force instead of a default unit id, unlike Parse
                // and the string constructor.
                DimValue temp = DimValue.Parse(value, Dimension.Force, CultureInfo.InvariantCulture, null);
                Value = temp.ConvertTo((DimUnitId)ForceUnit.Meganewton).Value;
            }
        }

        /// <summary>
        /// No unit is stored; every instance reports Meganewton.
        /// </summary>
        public ForceUnit Unit
        {
            get
            {
                return ForceUnit.Meganewton;
            }
        }

        /// <summary>
        /// Explicit interface members expose the meganewton unit to generic IDimValue code only.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Each call looks the unit up in DimUnitRepository.Units by the meganewton id.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Return absolute value of the dimensional value.
        /// </summary>
        /// <returns>Absolute value</returns>
        public ForceMeganewtonValue Abs()
        {
            // For example, -0.2 MN gives 0.2 MN; NaN stays NaN.
            return new ForceMeganewtonValue(Math.Abs(Value));
        }

        /// <summary>
        /// Convert to standard unit.
        /// </summary>
        public ForceValue ToStandardUnit()
        {
            // A meganewton unit marked standard is returned as is as a ForceValue. Otherwise the
            // value is converted to newtons.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (ForceValue)this;
            else
                return (ForceValue)DimUnitConverter.Convert(this, (DimUnitId)ForceUnit.Newton);
        }

        /// <summary>
        /// Convert to a specified unit.
        /// </summary>
        /// <param name="unit">Unit to convert the value to.</param>
        /// <returns>Converted dimensional value.</returns>
        public ForceValue ConvertTo(ForceUnit unit)
        {
            // The converted result carries the requested unit, not meganewtons.
            return (ForceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Check if the value can be converted from one unit to another.
        /// </summary>
        /// <param name="dimUnitId">Unit identifier for unit you want to check conversion to</param>
        /// <returns>True if the value can be converted, false otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The decision depends on the two unit ids alone, not on the stored number.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// preferredSystem is ignored and the value returned unchanged, since only meganewtons can
        /// be held.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Compares with other DimensionalValue.
        /// </summary>
        /// <param name="other">Dimensional value to compare to.</param>
        /// <returns>1 if greater, -1 if less, 0 if equal.</returns>
        public int CompareTo(object other)
        {
            // Values that are not IDimValue, null among them, yield 0 rather than an exception.
            if (other is not IDimValue)
                return 0;

            // Copying into a DimValue lets the DimValue < and > operators decide. If neither
            // holds, the result is 0.
            DimValue othcpy = new DimValue((IDimValue)other);

            if ((DimValue)this < othcpy)
                return -1;
            if ((DimValue)this > othcpy)
                return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through the meganewton DimValue, so they stay paired.
            // obj reaches DimValue.Equals unchanged.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Overridden ToString with presets for dimension.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Every ToString overload forwards to DimValue with true as the final argument. Only
            // format, provider and preferences vary between them.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Overridden ToString with custom format provider.
        /// </summary>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences">Preferences provider - overrides the <paramref name="provider"/> preferences.</param>
        /// <returns>String value.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Overridden ToString with presets for dimension and custom format.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <returns>String value.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Overridden ToString with custom format provider and presets for dimension
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="provider">Format provider.</param>
        /// <returns>String value.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Overridden ToString with presets for dimension and custom format and custom unit system.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences">Unit system.</param>
        /// <returns>String value.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts dimensional value to a string value in invariant culture.
        /// </summary>
        /// <returns>Invariant string value.</returns>
        public string ToInvariantAsIsString()
        {
            // SerValue depends on this text being readable by DimValue.Parse in invariant culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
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

        /// <summary>
        /// Uses the provider with no preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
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
        /// Gives the meganewton number and ignores provider, so 0.3 MN yields 0.3.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Not needed")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // ForceValue, double, DimValue and IDimValue are checked first, in that order.
            // IDimValue is answered with a boxed DimValue.
            if (conversionType == typeof(ForceValue))
                return (ForceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Other force types found in UnitsByType are created by Activator.CreateInstance with
            // the converted number and need a single-double constructor. Requesting
            // ForceKilonewtonValue turns 3 MN into 3000 kN under the SI ratio.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.Force)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // This is reached by unmapped types and by types whose unit is not a force.
            throw new NotSupportedException();
        }

        #endregion
    }

}
