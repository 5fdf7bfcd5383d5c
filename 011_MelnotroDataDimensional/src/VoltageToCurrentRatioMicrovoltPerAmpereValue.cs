/*
 * A value type for one voltage-to-current ratio, held as a bare double whose unit is always
 * microvolt per ampere. It works with the general DimValue type by converting to it and back.
 * Equality, ordering, addition, subtraction, most division, parsing and formatting are done by
 * DimValue, and results return through the explicit cast, which checks the dimension and rescales
 * into microvolt per ampere. Scalar multiplication, negation and Abs work on the double directly.
 * Serialization, the IConvertible members and the unit converter let the value move into other
 * units of the same dimension and into DimValue.
 */
using Melnotro;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only the double Value is stored, so default(...) is 0 µV/A, the same as Zero. Every
    /// unit-aware member builds its unit from the fixed Unit property, never from stored state.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverterAttribute(typeof(VoltageToCurrentRatioMicrovoltPerAmpereValueTypeConverter))]
    public struct VoltageToCurrentRatioMicrovoltPerAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs the raw number with the fixed microvolt-per-ampere unit id. Most operators and
        /// formatting members below go through this conversion.
        /// </summary>
        public static implicit operator DimValue(VoltageToCurrentRatioMicrovoltPerAmpereValue value) { return new DimValue(value.Value, (DimUnitId)value.Unit); }
        /// <summary>
        /// Accepts a DimValue in any unit. It checks the dimension first, then converts the number
        /// into microvolt per ampere so the stored double always means µV/A.
        /// </summary>
        public static explicit operator VoltageToCurrentRatioMicrovoltPerAmpereValue(DimValue value)
        {
            // A DimValue of any other dimension is rejected with InvalidCastException. The message
            // comes from the IncompatibleUnits resource string, formatted with the source unit and
            // the expected dimension.
            if (value.DimUnit.Dimension != Dimension.VoltageToCurrentRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToCurrentRatio));
            }
            // After the check, ConvertTo rescales the value into microvolt per ampere, and only
            // the resulting number is kept.
            return new VoltageToCurrentRatioMicrovoltPerAmpereValue(value.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.MicrovoltPerAmpere).Value);
        }

        /// <summary>
        /// Widening to the general ratio type copies the number and tags it with
        /// MicrovoltPerAmpere, so no arithmetic happens here.
        /// </summary>
        public static implicit operator VoltageToCurrentRatioValue(VoltageToCurrentRatioMicrovoltPerAmpereValue value) { return new VoltageToCurrentRatioValue(value.Value, value.Unit); }
        /// <summary>
        /// Although implicit, this direction can change the number. The general value is converted
        /// into microvolt per ampere first, and only the converted number is stored.
        /// </summary>
        public static implicit operator VoltageToCurrentRatioMicrovoltPerAmpereValue(VoltageToCurrentRatioValue value) { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(value.ConvertTo(VoltageToCurrentRatioUnit.MicrovoltPerAmpere).Value); }
        public static implicit operator double(VoltageToCurrentRatioMicrovoltPerAmpereValue value) { return value.Value; }
        /// <summary>
        /// A plain double is taken as already being in µV/A and is stored unchanged. For example,
        /// assigning 5.0 gives 5 µV/A.
        /// </summary>
        public static implicit operator VoltageToCurrentRatioMicrovoltPerAmpereValue(double value) { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(value); }
        /// <summary>
        /// Equality and all the ordering operators below compare the two DimValue forms, so the
        /// rules for comparing come from DimValue.
        /// </summary>
        public static bool operator ==(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left == (DimValue)right; }
        public static bool operator !=(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left != (DimValue)right; }
        public static bool operator <(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left < (DimValue)right; }
        public static bool operator <=(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left <= (DimValue)right; }
        public static bool operator >(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left > (DimValue)right; }
        public static bool operator >=(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (DimValue)left >= (DimValue)right; }
        /// <summary>
        /// Negation flips the sign of the stored double directly, without a DimValue round trip.
        /// </summary>
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator -(VoltageToCurrentRatioMicrovoltPerAmpereValue dv) { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(-dv.Value); }
        /// <summary>
        /// Addition and subtraction go to DimValue and come back through the explicit cast. That
        /// cast repeats the dimension check and converts the result into µV/A.
        /// </summary>
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator +(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (VoltageToCurrentRatioMicrovoltPerAmpereValue)((DimValue)left + (DimValue)right); }
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator -(VoltageToCurrentRatioMicrovoltPerAmpereValue left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return (VoltageToCurrentRatioMicrovoltPerAmpereValue)((DimValue)left - (DimValue)right); }
        /// <summary>
        /// Scaling by a plain number multiplies the stored double directly. For example, 3 µV/A * 2
        /// gives 6 µV/A, and the reversed overload below gives the same result.
        /// </summary>
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator *(VoltageToCurrentRatioMicrovoltPerAmpereValue left, double right) { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(left.Value * right); }
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator *(double left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(left * right.Value); }
        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue whose unit is worked out by DimValue.
        /// </summary>
        public static DimValue operator *(VoltageToCurrentRatioMicrovoltPerAmpereValue left, DimValue right) { return (DimValue)left * right; }
        /// <summary>
        /// The quotient is computed on the double, wrapped with the fixed unit, and passed through
        /// the explicit cast. For example, 10 / 4 gives DimValue(2.5, µV/A), which passes the check
        /// and stays 2.5. Dividing by zero follows double rules and gives infinity or NaN.
        /// </summary>
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue operator /(VoltageToCurrentRatioMicrovoltPerAmpereValue left, double right) { return (VoltageToCurrentRatioMicrovoltPerAmpereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit); }
        /// <summary>
        /// A number divided by this value is built as a dimensionless DimValue divided by this one,
        /// so the result is a DimValue with whatever unit that division gives.
        /// </summary>
        public static DimValue operator /(double left, VoltageToCurrentRatioMicrovoltPerAmpereValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
        public static DimValue operator /(VoltageToCurrentRatioMicrovoltPerAmpereValue left, DimValue right) { return (DimValue)left / right; }

        /// <summary>
        /// Parses through DimValue, using this struct's unit id. On success, the parsed DimValue
        /// goes through the explicit cast, which checks its dimension and converts it into µV/A.
        /// </summary>
        public static bool TryParse(string s, out VoltageToCurrentRatioMicrovoltPerAmpereValue dv)
        {
            if (DimValue.TryParse(s, VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance.Id, out var tempDv))
            {
                dv = (VoltageToCurrentRatioMicrovoltPerAmpereValue)tempDv;
                return true;
            }
            // On failure the out value is the default struct, numerically 0, and the method
            // returns false.
            dv = default(VoltageToCurrentRatioMicrovoltPerAmpereValue);
            return false;
        }
        /// <summary>
        /// Same as the overload above, with the caller's format provider and preferences passed on
        /// to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToCurrentRatioMicrovoltPerAmpereValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance.Id, out var tempDv))
            {
                dv = (VoltageToCurrentRatioMicrovoltPerAmpereValue)tempDv;
                return true;
            }
            dv = default(VoltageToCurrentRatioMicrovoltPerAmpereValue);
            return false;
        }
        /// <summary>
        /// Unlike TryParse, a parse failure or a cast failure surfaces as the exception that
        /// DimValue.Parse or the explicit cast throws.
        /// </summary>
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue Parse(string s) { return (VoltageToCurrentRatioMicrovoltPerAmpereValue)DimValue.Parse(s, VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance.Id); }
        public static VoltageToCurrentRatioMicrovoltPerAmpereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) { return (VoltageToCurrentRatioMicrovoltPerAmpereValue)DimValue.Parse(s, VoltageToCurrentRatioMicrovoltPerAmpereUnit.Instance.Id, provider, preferences); }

        /// <summary>
        /// The double is stored as given, in µV/A, with no checking or conversion.
        /// </summary>
        public VoltageToCurrentRatioMicrovoltPerAmpereValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Both the provider and the preferences can be null; they are passed unchanged to
        /// DimValue.Parse.
        /// </summary>
        public VoltageToCurrentRatioMicrovoltPerAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The unit id here comes from casting the enum member, while Parse and TryParse above
            // use the unit's Instance.Id.
            var dv = DimValue.Parse(s, (DimUnitId)VoltageToCurrentRatioUnit.MicrovoltPerAmpere, provider, preferences);
            // The parsed value is rescaled with ConvertTo directly, without the explicit cast's
            // dimension check.
            Value = dv.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.MicrovoltPerAmpere).Value;
        }

        /// <summary>
        /// The data contract writes this string under the member name "Value" instead of the
        /// double, so serialized data carries a number together with its unit text.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the invariant "as-is" text that DimValue produces for this value.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reads with the invariant culture and no preferences, restricted to the
                // voltage-to-current-ratio dimension, so stored text in another unit of that
                // dimension is accepted.
                var dv = DimValue.Parse(value, Dimension.VoltageToCurrentRatio, CultureInfo.InvariantCulture, null);
                // Whatever unit was read, the stored number is converted into µV/A.
                Value = dv.ConvertTo((DimUnitId)VoltageToCurrentRatioUnit.MicrovoltPerAmpere).Value;
            }
        }

        /// <summary>
        /// Value has a public setter, so the struct can be changed in place. The number is always
        /// taken as µV/A.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Constant; it is the source of the unit id used by every conversion in this struct.
        /// </summary>
        public VoltageToCurrentRatioUnit Unit
        {
            get { return VoltageToCurrentRatioUnit.MicrovoltPerAmpere; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit description in DimUnitRepository by this struct's fixed id.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Abs works on the double, so -4 µV/A becomes 4 µV/A in the same unit.
        /// </summary>
        public VoltageToCurrentRatioMicrovoltPerAmpereValue Abs() { return new VoltageToCurrentRatioMicrovoltPerAmpereValue(Math.Abs(Value)); }

        /// <summary>
        /// Converts the current 
        /// VoltageToCurrentRatioMicrovoltPerAmpereValue
        /// to the default standard dimension value.
        /// 
        /// (Volt/Ampere)
        /// </summary>
        /// <returns>
        /// The current 
        /// VoltageToCurrentRatioMicrovoltPerAmpereValue
        /// as a 
        /// VoltageToCurrentRatioValue
        /// in the default Volt/Ampere
        /// </returns>
        public VoltageToCurrentRatioValue ToStandardUnit()
        {
            // If the repository marks microvolt per ampere as standard, the value is only widened.
            // Otherwise DimUnitConverter rescales it into VoltPerAmpere.
            return (((IDimValue)this).DimUnit.IsStandard)
            ? (VoltageToCurrentRatioValue)this
            : (VoltageToCurrentRatioValue)DimUnitConverter.Convert(this, (DimUnitId)VoltageToCurrentRatioUnit.VoltPerAmpere);
        }

        /// <summary>
        /// Converts the current 
        /// VoltageToCurrentRatioMicrovoltPerAmpereValue 
        /// to another Unit value by using 
        /// the current unit as the source 
        /// and the specified unit as the destination.
        /// </summary>
        /// <param name="unit">The destination unit</param>
        /// <returns>
        /// A new 
        /// VoltageToCurrentRatioValue 
        /// in the specified unit
        /// </returns>
        public VoltageToCurrentRatioValue ConvertTo(VoltageToCurrentRatioUnit unit)
        {
            // The converter does the rescaling, and its result is cast to the general ratio type.
            return (VoltageToCurrentRatioValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }
        
        /// <summary>
        /// Indicates whether the current VoltageToCurrentRatioMicrovoltPerAmpereValue can be converted to the specified DimUnitId
        /// </summary>
        /// <param name="dimUnitId">The destination unit to test</param>
        /// <returns>
        /// true if it can be converted otherwise false.
        /// </returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked, with this struct's fixed unit as the source. The
            // stored number plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }
        
        /// <summary>
        /// Converts the current 
        /// VoltageToCurrentRatioMicrovoltPerAmpereValue 
        /// to another Unit value by using 
        /// the current unit as the source 
        /// and the specified unit as the destination.
        /// </summary>
        /// <param name="dimUnitId">The destination unit</param>
        /// <returns>
        /// A new 
        /// IDimValue 
        /// in the specified unit
        /// </returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface form accepts any unit id and returns the converter's result as is,
            // without a cast.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed, so the preferred system is ignored and this value is returned boxed.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) { return this; }

        /// <summary>
        /// Both sides are compared as DimValue, using DimValue's less-than and greater-than
        /// operators.
        /// </summary>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal and returns 0.
            if (!(other is IDimValue)) { return 0; }
            var dv = new DimValue((IDimValue)other);
            if ((DimValue)this < dv) { return -1; }
            if ((DimValue)this > dv) { return 1; }
            // Reached when neither operator holds. For example, 5 compared with 5 µV/A gives 0,
            // while 5 compared with 7 µV/A gives -1 at the first test.
            return 0;
        }

        /// <summary>
        /// Equality and hashing both use the DimValue form, so they follow the same rules as each
        /// other.
        /// </summary>
        public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
        public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }
        /// <summary>
        /// Every formatting overload converts to DimValue and passes true as the last argument to
        /// the matching DimValue overload.
        /// </summary>
        public override string ToString() { return ((DimValue)this).ToString(true); }
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }
        public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
        public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }
        public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }

        /// <summary>
        /// Equal to default(...); provided as a named constant.
        /// </summary>
        public static readonly VoltageToCurrentRatioMicrovoltPerAmpereValue Zero = new VoltageToCurrentRatioMicrovoltPerAmpereValue(0);

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            // Returning TypeCode.Object leaves conversion to the members below. Convert.ChangeType
            // to a primitive type calls the matching To... method, and most of those throw.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only the string and double conversions, and ToType, produce a value; every other
            // primitive conversion throws NotSupportedException.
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
            // Formats with the given provider and no preferences, the same as ToString(provider).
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
            // Returns the raw number in µV/A, without converting to any other unit.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are tried in order: the general ratio type, double, DimValue, IDimValue, and
            // then any unit-specific value type registered in the repository.
            if (conversionType == typeof(VoltageToCurrentRatioValue)) { return (VoltageToCurrentRatioValue)this; }
            if (conversionType == typeof(double)) { return ((IConvertible)this).ToDouble(provider); }
            if (conversionType == typeof(DimValue)) { return (DimValue)this; }
            // An IDimValue request is answered with the DimValue form, not with this struct.
            if (conversionType == typeof(IDimValue)) { return (DimValue)this; }
            IDimUnit unit;
            // UnitsByType maps a value type to its unit. A type the repository does not list falls
            // through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                // For a registered type of the same dimension, the value is converted into that
                // type's unit and the number is passed to that type's constructor. This needs a
                // public constructor that takes one double, such as the one on the
                // millivolt-per-ampere struct.
                if (unit.Dimension == Dimension.VoltageToCurrentRatio) { return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value); }
            }
            // Reached for unregistered types and for registered types of a different dimension.
            throw new NotSupportedException();
        }
        #endregion

    }  
}
