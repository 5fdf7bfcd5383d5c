/*
 * Defines two fixed-unit volume value types, one pinned to cubic decimetres and one to cubic
 * centimetres. Each stores only a double and reports its unit as a constant. Most operations widen
 * the struct to a general DimValue through the implicit conversion and let DimValue compare, add,
 * parse, format or convert. They then narrow back with the explicit cast, which rejects other
 * dimensions and converts the number into the struct's own unit. Negation and scaling by a double
 * act on the raw number instead. The two structs match member for member, apart from the fixed
 * unit and their type converters.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A volume in cubic decimetres held as a bare double. The unit is a computed constant, so
    /// default(VolumeCubicDecimetreValue) is a usable zero cubic decimetre value, and only Value is
    /// serialized, through SerValue.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VolumeCubicDecimetreValueTypeConverter))]
    public struct VolumeCubicDecimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Widening keeps the number and tags it with the cubic decimetre unit id; the comparison,
        /// arithmetic, formatting and conversion members rely on this to hand their work to
        /// DimValue.
        /// </summary>
        public static implicit operator DimValue(VolumeCubicDecimetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing accepts a DimValue in any volume unit and converts it, so 2 cubic metres comes
        /// out as Value 2000. A value of another dimension throws InvalidCastException with the
        /// IncompatibleUnits message before any conversion.
        /// </summary>
        public static explicit operator VolumeCubicDecimetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Volume)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));
            }

            DimValue converted = value.ConvertTo((DimUnitId)VolumeUnit.CubicDecimetre);
            return new VolumeCubicDecimetreValue(converted.Value);
        }

        /// <summary>
        /// Keeps the number and unit unchanged, so the VolumeValue still reads as cubic decimetres.
        /// </summary>
        public static implicit operator VolumeValue(VolumeCubicDecimetreValue value)
        {
            return new VolumeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this conversion rescales: a VolumeValue of 3 cubic centimetres
        /// becomes Value 0.003.
        /// </summary>
        public static implicit operator VolumeCubicDecimetreValue(VolumeValue value)
        {
            var converted = value.ConvertTo(VolumeUnit.CubicDecimetre);
            return new VolumeCubicDecimetreValue(converted.Value);
        }

        /// <summary>
        /// The double conversions carry no unit. Any number assigned to this type is taken as cubic
        /// decimetres without a check, and reading it back drops the unit.
        /// </summary>
        public static implicit operator double(VolumeCubicDecimetreValue value)
        {
            return value.Value;
        }

        public static implicit operator VolumeCubicDecimetreValue(double value)
        {
            return new VolumeCubicDecimetreValue(value);
        }

        /// <summary>
        /// Equality and ordering defer to DimValue's operators on the widened values rather than
        /// comparing Value directly.
        /// </summary>
        public static bool operator ==(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the stored number directly, without a round trip through DimValue.
        /// </summary>
        public static VolumeCubicDecimetreValue operator -(VolumeCubicDecimetreValue dv)
        {
            return new VolumeCubicDecimetreValue(-dv.Value);
        }

        /// <summary>
        /// The sum or difference is computed by DimValue and narrowed back through the explicit
        /// cast, so the result passes the volume check and is reconverted to cubic decimetres.
        /// </summary>
        public static VolumeCubicDecimetreValue operator +(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (VolumeCubicDecimetreValue)((DimValue)left + (DimValue)right);
        }

        public static VolumeCubicDecimetreValue operator -(VolumeCubicDecimetreValue left, VolumeCubicDecimetreValue right)
        {
            return (VolumeCubicDecimetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number multiplies Value directly, so 4 cubic decimetres times 2.5
        /// gives 10 with no unit lookup.
        /// </summary>
        public static VolumeCubicDecimetreValue operator *(VolumeCubicDecimetreValue left, double right)
        {
            return new VolumeCubicDecimetreValue(left.Value * right);
        }

        public static VolumeCubicDecimetreValue operator *(double left, VolumeCubicDecimetreValue right)
        {
            return new VolumeCubicDecimetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by a DimValue returns a DimValue, whose unit is whatever DimValue's
        /// multiplication produces.
        /// </summary>
        public static DimValue operator *(VolumeCubicDecimetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, division builds a DimValue and narrows it again, so the quotient
        /// goes through the dimension check and conversion. The quotient itself follows double
        /// rules, giving infinity or NaN for a zero divisor.
        /// </summary>
        public static VolumeCubicDecimetreValue operator /(VolumeCubicDecimetreValue left, double right)
        {
            DimValue dimValue = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (VolumeCubicDecimetreValue)dimValue;
        }

        /// <summary>
        /// A number divided by a volume is formed as a dimensionless DimValue over the widened
        /// volume, so the result's unit comes from DimValue's division.
        /// </summary>
        public static DimValue operator /(double left, VolumeCubicDecimetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VolumeCubicDecimetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Passes the cubic decimetre unit's id to DimValue.TryParse. A successful parse is
        /// narrowed through the explicit cast; a failed one leaves dv at default, which reads as 0
        /// cubic decimetres, so only the returned flag tells a failure from a parsed zero.
        /// </summary>
        public static bool TryParse(string s, out VolumeCubicDecimetreValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, VolumeCubicDecimetreUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (VolumeCubicDecimetreValue)temp;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Follows the same flow with culture and preferences. This DimValue.TryParse overload
        /// takes the unit id after provider and preferences, while DimValue.Parse takes it before
        /// them.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VolumeCubicDecimetreValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, provider, preferences, VolumeCubicDecimetreUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (VolumeCubicDecimetreValue)temp;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Failures surface as exceptions, either from DimValue.Parse or from the narrowing cast.
        /// </summary>
        public static VolumeCubicDecimetreValue Parse(string s)
        {
            DimValue temp = DimValue.Parse(s, VolumeCubicDecimetreUnit.Instance.Id);
            return (VolumeCubicDecimetreValue)temp;
        }

        public static VolumeCubicDecimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue temp = DimValue.Parse(s, VolumeCubicDecimetreUnit.Instance.Id, provider, preferences);
            return (VolumeCubicDecimetreValue)temp;
        }

        /// <summary>
        /// Stores the number as given, with no conversion or range check; negative values and NaN
        /// are kept.
        /// </summary>
        public VolumeCubicDecimetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Numerically the same as default, since the unit is not stored.
        /// </summary>
        public static readonly VolumeCubicDecimetreValue Zero = new VolumeCubicDecimetreValue(0);

        /// <summary>
        /// Accepts text in any volume unit and stores it converted to cubic decimetres; like
        /// Parse, it passes cubic decimetre as the unit id. A string in another dimension fails
        /// inside DimValue.Parse.
        /// </summary>
        public VolumeCubicDecimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue temp = DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicDecimetre, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicDecimetre).Value;
        }

        /// <summary>
        /// Value is the only stored state and has a public setter, so a struct copy can be changed
        /// in place. It is not a data member itself; SerValue stands in for it.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit is computed, never stored, so it always matches the type.
        /// </summary>
        public VolumeUnit Unit => VolumeUnit.CubicDecimetre;

        /// <summary>
        /// The serializer sees this private string under the name Value. Writing uses the invariant
        /// as-is text. Reading parses with the invariant culture, restricted to the volume
        /// dimension rather than a fixed unit, then converts, so stored text in another volume unit
        /// is read back as its cubic decimetre amount.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                DimValue temp = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture, null);
                Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicDecimetre).Value;
            }
        }

        /// <summary>
        /// The explicit IDimValue members expose the same constant unit; DimUnit looks it up in
        /// DimUnitRepository.Units.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Builds a new value from the absolute number; the unit cannot change.
        /// </summary>
        public VolumeCubicDecimetreValue Abs()
        {
            return new VolumeCubicDecimetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns the value unchanged when the registered cubic decimetre unit is marked standard.
        /// Otherwise it converts to cubic metres, so 500 cubic decimetres becomes a VolumeValue of
        /// 0.5 cubic metres.
        /// </summary>
        public VolumeValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            DimValue temp = DimUnitConverter.Convert((DimValue)this, (DimUnitId)VolumeUnit.CubicMetre);
            return (VolumeValue)temp;
        }

        /// <summary>
        /// Converts the widened value with DimUnitConverter, then narrows it to VolumeValue with
        /// that type's explicit cast.
        /// </summary>
        public VolumeValue ConvertTo(VolumeUnit unit)
        {
            DimValue temp = DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
            return (VolumeValue)temp;
        }

        /// <summary>
        /// Asks the converter about the constant unit only; Value plays no part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Returns the converter's DimValue directly, boxed as IDimValue, rather than a fixed-unit
        /// struct.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and returns this value boxed, so automatic unit selection leaves
        /// a fixed-unit value as it is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// An argument that is not an IDimValue, null included, yields 0. Otherwise both sides are
        /// widened to DimValue and ordered with its &lt; and &gt; operators, so a value in another
        /// unit is compared through DimValue. When neither operator holds, the result is 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is not IDimValue)
            {
                return 0;
            }

            DimValue left = this;
            DimValue right = new DimValue((IDimValue)other);
            if (left < right)
            {
                return -1;
            }
            if (left > right)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the widened DimValue, so obj is matched by
        /// DimValue's rules rather than by this struct's type.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload forwards to the matching DimValue overload with true as the final
        /// argument, so all formatting rules live in DimValue.
        /// </summary>
        public override string ToString()
        {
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
        /// Produces the culture-independent text that SerValue writes, so changing it changes the
        /// serialized form.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Reports TypeCode.Object. Only the string, double and ToType conversions are supported;
        /// each other primitive target throws NotSupportedException.
        /// </summary>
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
        /// Formats with the given provider and default preferences.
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
        /// Returns the raw number in cubic decimetres, with no unit conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order: VolumeValue, double, DimValue, then IDimValue, which yields a boxed
        /// DimValue rather than this struct.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VolumeValue))
            {
                return (VolumeValue)this;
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
                return (DimValue)this;
            }

            // For any other type, DimUnitRepository.UnitsByType must map it to a volume unit. The
            // value is then converted to that unit and passed to a constructor taking a double.
            // For example, if the cubic centimetre struct below is registered, 2 cubic decimetres
            // calls its constructor with 2000. A registered type without such a constructor makes
            // Activator.CreateInstance throw.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Volume)
            {
                double doubleValue = DimUnitConverter.Convert((DimValue)this, unit.Id).Value;
                return Activator.CreateInstance(conversionType, doubleValue);
            }

            // Reached for unmapped types and for mapped units outside the volume dimension.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The same design pinned to cubic centimetres. Value is in cubic centimetres, and every
    /// conversion that narrows into this type rescales to that unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VolumeCubicCentimetreValueTypeConverter))]
    public struct VolumeCubicCentimetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(VolumeCubicCentimetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// A DimValue of 0.25 cubic decimetres arrives as Value 250; a value of another dimension
        /// throws before any conversion.
        /// </summary>
        public static explicit operator VolumeCubicCentimetreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Volume)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Volume));
            }

            DimValue converted = value.ConvertTo((DimUnitId)VolumeUnit.CubicCentimetre);
            return new VolumeCubicCentimetreValue(converted.Value);
        }

        public static implicit operator VolumeValue(VolumeCubicCentimetreValue value)
        {
            return new VolumeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this conversion rescales: 1.5 cubic metres becomes 1500000.
        /// </summary>
        public static implicit operator VolumeCubicCentimetreValue(VolumeValue value)
        {
            var converted = value.ConvertTo(VolumeUnit.CubicCentimetre);
            return new VolumeCubicCentimetreValue(converted.Value);
        }

        public static implicit operator double(VolumeCubicCentimetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare number is read as cubic centimetres, so assigning 1000 here means one cubic
        /// decimetre's worth.
        /// </summary>
        public static implicit operator VolumeCubicCentimetreValue(double value)
        {
            return new VolumeCubicCentimetreValue(value);
        }

        public static bool operator ==(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static VolumeCubicCentimetreValue operator -(VolumeCubicCentimetreValue dv)
        {
            return new VolumeCubicCentimetreValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction round-trip through DimValue and narrow back, reconverting the
        /// result to cubic centimetres.
        /// </summary>
        public static VolumeCubicCentimetreValue operator +(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (VolumeCubicCentimetreValue)((DimValue)left + (DimValue)right);
        }

        public static VolumeCubicCentimetreValue operator -(VolumeCubicCentimetreValue left, VolumeCubicCentimetreValue right)
        {
            return (VolumeCubicCentimetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling stays in the raw number: 250 cubic centimetres times 4 gives 1000.
        /// </summary>
        public static VolumeCubicCentimetreValue operator *(VolumeCubicCentimetreValue left, double right)
        {
            return new VolumeCubicCentimetreValue(left.Value * right);
        }

        public static VolumeCubicCentimetreValue operator *(double left, VolumeCubicCentimetreValue right)
        {
            return new VolumeCubicCentimetreValue(left * right.Value);
        }

        public static DimValue operator *(VolumeCubicCentimetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division narrows through the explicit cast, so the quotient is checked again as a volume
        /// and reconverted. A zero divisor gives infinity or NaN by double rules.
        /// </summary>
        public static VolumeCubicCentimetreValue operator /(VolumeCubicCentimetreValue left, double right)
        {
            DimValue dimValue = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (VolumeCubicCentimetreValue)dimValue;
        }

        /// <summary>
        /// The result is a DimValue because a number over a volume is not itself a volume.
        /// </summary>
        public static DimValue operator /(double left, VolumeCubicCentimetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VolumeCubicCentimetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// On failure dv is default, which is 0 cubic centimetres, so callers must use the returned
        /// flag to tell a failed parse from a parsed zero.
        /// </summary>
        public static bool TryParse(string s, out VolumeCubicCentimetreValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, VolumeCubicCentimetreUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (VolumeCubicCentimetreValue)temp;
                return result;
            }
            dv = default;
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VolumeCubicCentimetreValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, provider, preferences, VolumeCubicCentimetreUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (VolumeCubicCentimetreValue)temp;
                return result;
            }
            dv = default;
            return result;
        }

        public static VolumeCubicCentimetreValue Parse(string s)
        {
            DimValue temp = DimValue.Parse(s, VolumeCubicCentimetreUnit.Instance.Id);
            return (VolumeCubicCentimetreValue)temp;
        }

        /// <summary>
        /// Preferences default to null here, while the matching TryParse requires the argument.
        /// </summary>
        public static VolumeCubicCentimetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            DimValue temp = DimValue.Parse(s, VolumeCubicCentimetreUnit.Instance.Id, provider, preferences);
            return (VolumeCubicCentimetreValue)temp;
        }

        public VolumeCubicCentimetreValue(double value)
        {
            Value = value;
        }

        public static readonly VolumeCubicCentimetreValue Zero = new VolumeCubicCentimetreValue(0);

        /// <summary>
        /// Parses text in any volume unit, passing the unit id cast from VolumeUnit, then converts
        /// the result. Text giving 2 cubic decimetres is stored as 2000.
        /// </summary>
        public VolumeCubicCentimetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue temp = DimValue.Parse(s, (DimUnitId)VolumeUnit.CubicCentimetre, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicCentimetre).Value;
        }

        public double Value { get; set; }

        public VolumeUnit Unit => VolumeUnit.CubicCentimetre;

        /// <summary>
        /// Serialized under the same member name, Value, as the decimetre struct. Reading converts
        /// any volume unit in the stored text to cubic centimetres.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                DimValue temp = DimValue.Parse(value, Dimension.Volume, CultureInfo.InvariantCulture, null);
                Value = temp.ConvertTo((DimUnitId)VolumeUnit.CubicCentimetre).Value;
            }
        }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public VolumeCubicCentimetreValue Abs()
        {
            return new VolumeCubicCentimetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this when the cubic centimetre unit is marked standard; otherwise converts to
        /// cubic metres, so 5000 cubic centimetres becomes 0.005.
        /// </summary>
        public VolumeValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            DimValue temp = DimUnitConverter.Convert((DimValue)this, (DimUnitId)VolumeUnit.CubicMetre);
            return (VolumeValue)temp;
        }

        public VolumeValue ConvertTo(VolumeUnit unit)
        {
            DimValue temp = DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
            return (VolumeValue)temp;
        }

        /// <summary>
        /// Depends on the constant unit only, never on Value.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns this boxed and ignores preferredSystem.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, null included, compares as 0. Otherwise DimValue's &lt; and
        /// then &gt; decide, with 0 when neither holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is not IDimValue)
            {
                return 0;
            }

            DimValue left = this;
            DimValue right = new DimValue((IDimValue)other);
            if (left < right)
            {
                return -1;
            }
            if (left > right)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equality and hashing both come from the widened DimValue.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// All overloads hand formatting to DimValue with true as the final argument.
        /// </summary>
        public override string ToString()
        {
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

        /// <summary>
        /// Only string, double and ToType conversions are supported; the other primitive targets
        /// throw.
        /// </summary>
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
        /// Gives the raw cubic centimetre number; ToType returns the same for a double target.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Uses the same dispatch order as the decimetre struct. Converting 1500 cubic centimetres
        /// to a mapped cubic decimetre type passes 1.5 to that type's constructor.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VolumeValue))
            {
                return (VolumeValue)this;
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
                return (DimValue)this;
            }

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.Volume)
            {
                double doubleValue = DimUnitConverter.Convert((DimValue)this, unit.Id).Value;
                return Activator.CreateInstance(conversionType, doubleValue);
            }

            // Reached for unmapped types and for mapped units outside the volume dimension.
            throw new NotSupportedException();
        }
    }
}
